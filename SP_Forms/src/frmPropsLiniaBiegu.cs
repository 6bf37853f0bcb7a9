/*
 * Shows and edits the settings of the `LiniaBiegu` object held by a shared `GarbeLor.Schody2D`
 * model: a show flag, two offsets from the run's edges, the arrowhead type and size, and the
 * anchor point's radius and fill. `DoPage` copies model values into the controls. Click and
 * Validated handlers write user input back into the same model object, limit it against the first
 * element of `data.Biegi`, and then raise `Changed`. Each `ValueChanged` handler forwards to its
 * Validated handler only while its box has focus, so `DoPage` assigning values does not write them
 * back. `SetData` swaps the model and passes it on to each form in `liDockedForms`.
 */
namespace SP_Forms
{
	using System;
	using System.Drawing;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class frmPropsLiniaBiegu : System.Windows.Forms.Form, IDockableForm
	{
		internal System.Windows.Forms.Panel panTypGrotuStrzalki_LBiegu;
		internal System.Windows.Forms.RadioButton radGrotTrojkat;
		internal System.Windows.Forms.RadioButton radGrotDwieLinie;
		internal System.Windows.Forms.CheckBox chkSymetrycznieLBiegu;
		internal System.Windows.Forms.CheckBox chkPokazLBiegu;
		internal System.Windows.Forms.Label Label20;
		internal System.Windows.Forms.Label Label21;
		internal System.Windows.Forms.Label label44;
		internal System.Windows.Forms.Label label45;
		internal System.Windows.Forms.Label label46;
		internal System.Windows.Forms.CheckBox chkWypelnieniePktZaczep;
		internal System.Windows.Forms.Label label50;
		/// <summary>
		/// These two offset boxes get a Maximum of 1000000 below; the other three keep the
		/// `NumericUpDown` default range of 0 to 100.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numOdstepKrawLewaLBiegu;
		private System.Windows.Forms.NumericUpDown numOdstepKrawPrawaLBiegu;
		private System.Windows.Forms.NumericUpDown numSzerGrotu;
		private System.Windows.Forms.NumericUpDown numWysGrotu;
		private System.Windows.Forms.NumericUpDown numPromienPktZaczep;
		private System.Windows.Forms.ImageList imageList1;
		private System.ComponentModel.IContainer components;

		// ---------------------------------------------------------------------

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		// ---------------------------------------------------------------------

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = 
				new System.ComponentModel.ComponentResourceManager(typeof(frmPropsLiniaBiegu));
			this.panTypGrotuStrzalki_LBiegu = new System.Windows.Forms.Panel();
			this.radGrotTrojkat = new System.Windows.Forms.RadioButton();
			this.radGrotDwieLinie = new System.Windows.Forms.RadioButton();
			this.chkSymetrycznieLBiegu = new System.Windows.Forms.CheckBox();
			this.chkPokazLBiegu = new System.Windows.Forms.CheckBox();
			this.Label20 = new System.Windows.Forms.Label();
			this.Label21 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.label45 = new System.Windows.Forms.Label();
			this.label46 = new System.Windows.Forms.Label();
			this.chkWypelnieniePktZaczep = new System.Windows.Forms.CheckBox();
			this.label50 = new System.Windows.Forms.Label();
			this.numOdstepKrawLewaLBiegu = new System.Windows.Forms.NumericUpDown();
			this.numOdstepKrawPrawaLBiegu = new System.Windows.Forms.NumericUpDown();
			this.numSzerGrotu = new System.Windows.Forms.NumericUpDown();
			this.numWysGrotu = new System.Windows.Forms.NumericUpDown();
			this.numPromienPktZaczep = new System.Windows.Forms.NumericUpDown();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.panTypGrotuStrzalki_LBiegu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numOdstepKrawLewaLBiegu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numOdstepKrawPrawaLBiegu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSzerGrotu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numWysGrotu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numPromienPktZaczep)).BeginInit();
			this.SuspendLayout();
			// 
			// panTypGrotuStrzalki_LBiegu
			// 
			this.panTypGrotuStrzalki_LBiegu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panTypGrotuStrzalki_LBiegu.Controls.Add(this.radGrotTrojkat);
			this.panTypGrotuStrzalki_LBiegu.Controls.Add(this.radGrotDwieLinie);
			this.panTypGrotuStrzalki_LBiegu.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.panTypGrotuStrzalki_LBiegu.Location = new System.Drawing.Point(192, 119);
			this.panTypGrotuStrzalki_LBiegu.Name = "panTypGrotuStrzalki_LBiegu";
			this.panTypGrotuStrzalki_LBiegu.Size = new System.Drawing.Size(86, 21);
			this.panTypGrotuStrzalki_LBiegu.TabIndex = 109;
			this.panTypGrotuStrzalki_LBiegu.TabStop = true;
			// 
			// radGrotTrojkat
			// 
			this.radGrotTrojkat.Appearance = System.Windows.Forms.Appearance.Button;
			this.radGrotTrojkat.Font = new System.Drawing.Font("Arial", 8.25F);
			this.radGrotTrojkat.Image = ((System.Drawing.Image)(resources.GetObject("radGrotTrojkat.Image")));
			this.radGrotTrojkat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radGrotTrojkat.Location = new System.Drawing.Point(43, 0);
			this.radGrotTrojkat.Name = "radGrotTrojkat";
			this.radGrotTrojkat.Size = new System.Drawing.Size(43, 21);
			this.radGrotTrojkat.TabIndex = 1;
			this.radGrotTrojkat.TabStop = true;
			this.radGrotTrojkat.Click += new System.EventHandler(this.radGrotTrojkat_Click);
			// 
			// radGrotDwieLinie
			// 
			this.radGrotDwieLinie.Appearance = System.Windows.Forms.Appearance.Button;
			this.radGrotDwieLinie.Font = new System.Drawing.Font("Arial", 8.25F);
			this.radGrotDwieLinie.Image = ((System.Drawing.Image)(resources.GetObject("radGrotDwieLinie.Image")));
			this.radGrotDwieLinie.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radGrotDwieLinie.Location = new System.Drawing.Point(0, 0);
			this.radGrotDwieLinie.Name = "radGrotDwieLinie";
			this.radGrotDwieLinie.Size = new System.Drawing.Size(43, 21);
			this.radGrotDwieLinie.TabIndex = 0;
			this.radGrotDwieLinie.TabStop = true;
			this.radGrotDwieLinie.Click += new System.EventHandler(this.radGrotDwieLinie_Click);
			// 
			// chkSymetrycznieLBiegu
			// 
			this.chkSymetrycznieLBiegu.AutoSize = true;
			this.chkSymetrycznieLBiegu.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkSymetrycznieLBiegu.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.chkSymetrycznieLBiegu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkSymetrycznieLBiegu.Location = new System.Drawing.Point(18, 35);
			this.chkSymetrycznieLBiegu.Name = "chkSymetrycznieLBiegu";
			this.chkSymetrycznieLBiegu.Size = new System.Drawing.Size(175, 17);
			this.chkSymetrycznieLBiegu.TabIndex = 1;
			this.chkSymetrycznieLBiegu.Text = "Ustaw symetrycznie wg biegu";
			this.chkSymetrycznieLBiegu.Click += new System.EventHandler(this.chkSymetrycznieLBiegu_Click);
			// 
			// chkPokazLBiegu
			// 
			this.chkPokazLBiegu.AutoSize = true;
			this.chkPokazLBiegu.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkPokazLBiegu.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.chkPokazLBiegu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkPokazLBiegu.Location = new System.Drawing.Point(18, 12);
			this.chkPokazLBiegu.Name = "chkPokazLBiegu";
			this.chkPokazLBiegu.Size = new System.Drawing.Size(54, 17);
			this.chkPokazLBiegu.TabIndex = 0;
			this.chkPokazLBiegu.Text = "Pokaż";
			this.chkPokazLBiegu.Click += new System.EventHandler(this.chkPokazLBiegu_Click);
			// 
			// Label20
			// 
			this.Label20.AutoSize = true;
			this.Label20.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Label20.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Label20.Location = new System.Drawing.Point(15, 69);
			this.Label20.Name = "Label20";
			this.Label20.Size = new System.Drawing.Size(162, 13);
			this.Label20.TabIndex = 107;
			this.Label20.Text = "Odstęp od kraw. zewn. biegu:";
			this.Label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.Label20.Click += new System.EventHandler(this.Label20_Click);
			// 
			// Label21
			// 
			this.Label21.AutoSize = true;
			this.Label21.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.Label21.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Label21.Location = new System.Drawing.Point(15, 93);
			this.Label21.Name = "Label21";
			this.Label21.Size = new System.Drawing.Size(166, 13);
			this.Label21.TabIndex = 100;
			this.Label21.Text = "Odstęp od kraw. wewn. biegu:";
			this.Label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label44
			// 
			this.label44.AutoSize = true;
			this.label44.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label44.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label44.Location = new System.Drawing.Point(15, 123);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(72, 13);
			this.label44.TabIndex = 99;
			this.label44.Text = "Grot strzałki:";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label45
			// 
			this.label45.AutoSize = true;
			this.label45.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label45.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label45.Location = new System.Drawing.Point(15, 172);
			this.label45.Name = "label45";
			this.label45.Size = new System.Drawing.Size(132, 13);
			this.label45.TabIndex = 98;
			this.label45.Text = "Wysokość grotu strzałki:";
			this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label46
			// 
			this.label46.AutoSize = true;
			this.label46.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label46.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label46.Location = new System.Drawing.Point(15, 148);
			this.label46.Name = "label46";
			this.label46.Size = new System.Drawing.Size(132, 13);
			this.label46.TabIndex = 101;
			this.label46.Text = "Szerokość grotu strzałki:";
			this.label46.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkWypelnieniePktZaczep
			// 
			this.chkWypelnieniePktZaczep.AutoSize = true;
			this.chkWypelnieniePktZaczep.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkWypelnieniePktZaczep.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.chkWypelnieniePktZaczep.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkWypelnieniePktZaczep.Location = new System.Drawing.Point(36, 222);
			this.chkWypelnieniePktZaczep.Name = "chkWypelnieniePktZaczep";
			this.chkWypelnieniePktZaczep.Size = new System.Drawing.Size(165, 17);
			this.chkWypelnieniePktZaczep.TabIndex = 7;
			this.chkWypelnieniePktZaczep.Text = "Wypełnij punkt zaczepienia";
			this.chkWypelnieniePktZaczep.Click += new System.EventHandler(this.chkWypelnieniePktZaczep_Click);
			// 
			// label50
			// 
			this.label50.AutoSize = true;
			this.label50.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label50.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label50.Location = new System.Drawing.Point(15, 196);
			this.label50.Name = "label50";
			this.label50.Size = new System.Drawing.Size(155, 13);
			this.label50.TabIndex = 102;
			this.label50.Text = "Promień punktu zaczepienia:";
			this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numOdstepKrawLewaLBiegu
			// 
			this.numOdstepKrawLewaLBiegu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numOdstepKrawLewaLBiegu.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.numOdstepKrawLewaLBiegu.Location = new System.Drawing.Point(192, 67);
			this.numOdstepKrawLewaLBiegu.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.numOdstepKrawLewaLBiegu.Name = "numOdstepKrawLewaLBiegu";
			this.numOdstepKrawLewaLBiegu.Size = new System.Drawing.Size(86, 22);
			this.numOdstepKrawLewaLBiegu.TabIndex = 2;
			this.numOdstepKrawLewaLBiegu.ValueChanged += new System.EventHandler(this.numOdstepKrawLewaLBiegu_ValueChanged);
			this.numOdstepKrawLewaLBiegu.Validated += new System.EventHandler(this.numOdstepKrawLewaLBiegu_Validated);
			// 
			// numOdstepKrawPrawaLBiegu
			// 
			this.numOdstepKrawPrawaLBiegu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numOdstepKrawPrawaLBiegu.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.numOdstepKrawPrawaLBiegu.Location = new System.Drawing.Point(192, 91);
			this.numOdstepKrawPrawaLBiegu.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.numOdstepKrawPrawaLBiegu.Name = "numOdstepKrawPrawaLBiegu";
			this.numOdstepKrawPrawaLBiegu.Size = new System.Drawing.Size(86, 22);
			this.numOdstepKrawPrawaLBiegu.TabIndex = 3;
			this.numOdstepKrawPrawaLBiegu.ValueChanged += new System.EventHandler(this.numOdstepKrawPrawaLBiegu_ValueChanged);
			this.numOdstepKrawPrawaLBiegu.Validated += new System.EventHandler(this.numOdstepKrawPrawaLBiegu_Validated);
			// 
			// numSzerGrotu
			// 
			this.numSzerGrotu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numSzerGrotu.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.numSzerGrotu.Location = new System.Drawing.Point(192, 146);
			this.numSzerGrotu.Name = "numSzerGrotu";
			this.numSzerGrotu.Size = new System.Drawing.Size(86, 22);
			this.numSzerGrotu.TabIndex = 4;
			this.numSzerGrotu.ValueChanged += new System.EventHandler(this.numSzerGrotu_ValueChanged);
			this.numSzerGrotu.Validated += new System.EventHandler(this.numSzerGrotu_Validated);
			// 
			// numWysGrotu
			// 
			this.numWysGrotu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numWysGrotu.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.numWysGrotu.Location = new System.Drawing.Point(192, 170);
			this.numWysGrotu.Name = "numWysGrotu";
			this.numWysGrotu.Size = new System.Drawing.Size(86, 22);
			this.numWysGrotu.TabIndex = 5;
			this.numWysGrotu.ValueChanged += new System.EventHandler(this.numWysGrotu_ValueChanged);
			this.numWysGrotu.Validated += new System.EventHandler(this.numWysGrotu_Validated);
			// 
			// numPromienPktZaczep
			// 
			this.numPromienPktZaczep.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numPromienPktZaczep.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.numPromienPktZaczep.Location = new System.Drawing.Point(192, 194);
			this.numPromienPktZaczep.Name = "numPromienPktZaczep";
			this.numPromienPktZaczep.Size = new System.Drawing.Size(86, 22);
			this.numPromienPktZaczep.TabIndex = 6;
			this.numPromienPktZaczep.ValueChanged += new System.EventHandler(this.numPromienPktZaczep_ValueChanged);
			this.numPromienPktZaczep.Validated += new System.EventHandler(this.numPromienPktZaczep_Validated);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "GrotStrzalki_Linie.png");
			this.imageList1.Images.SetKeyName(1, "GrotStrzalki_Trojkat.png");
			// 
			// frmPropsLiniaBiegu
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(286, 258);
			this.Controls.Add(this.numPromienPktZaczep);
			this.Controls.Add(this.numWysGrotu);
			this.Controls.Add(this.numSzerGrotu);
			this.Controls.Add(this.numOdstepKrawPrawaLBiegu);
			this.Controls.Add(this.numOdstepKrawLewaLBiegu);
			this.Controls.Add(this.panTypGrotuStrzalki_LBiegu);
			this.Controls.Add(this.chkSymetrycznieLBiegu);
			this.Controls.Add(this.chkPokazLBiegu);
			this.Controls.Add(this.Label20);
			this.Controls.Add(this.Label21);
			this.Controls.Add(this.label44);
			this.Controls.Add(this.label45);
			this.Controls.Add(this.label46);
			this.Controls.Add(this.chkWypelnieniePktZaczep);
			this.Controls.Add(this.label50);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmPropsLiniaBiegu";
			this.Text = "Linia biegu";
			this.Load += new System.EventHandler(this.frmPropsLiniaBiegu_Load);
			this.panTypGrotuStrzalki_LBiegu.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numOdstepKrawLewaLBiegu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numOdstepKrawPrawaLBiegu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSzerGrotu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numWysGrotu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numPromienPktZaczep)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#region fields and constructors
		// =====================================================================

		private List<Form> liDockedForms = new List<Form>();
		/// <summary>
		/// Paired with `liDockedForms`; `SetData` forwards new data to each form in that list.
		/// </summary>
		private List<Size> liDockedFormsDefSizes = new List<Size>();
		/// <summary>
		/// Handlers change this model in place rather than working on a copy, so whoever passed it
		/// in sees each edit.
		/// </summary>
		private GarbeLor.Schody2D data;
		/// <summary>
		/// The size read after `InitializeComponent`; with no border it equals the designed client
		/// area of 286 by 258.
		/// </summary>
		private System.Drawing.Size myDefaultSize;

		public frmPropsLiniaBiegu(GarbeLor.Schody2D myData)
		{
			InitializeComponent();
			data = myData;

			this.myDefaultSize = this.Size;
		}
		#endregion

		// ---------------------------------------------------------------------

		private void frmPropsLiniaBiegu_Load(object sender, System.EventArgs e)
		{

		}

		// ---------------------------------------------------------------------

		private void DoPage()
		{
			// Setting `Checked` from code does not raise the Click handlers, so filling the page
			// writes nothing back to `data`.
			if(data.LiniaBiegu.Pokaz)
				chkPokazLBiegu.Checked = true;
			else
				chkPokazLBiegu.Checked = false;

			// Each model value must fit the box's range, since `NumericUpDown` throws on an
			// out-of-range `Value`. The `ValueChanged` this raises is ignored because the box is
			// not focused.
			numOdstepKrawLewaLBiegu.Value = (decimal)data.LiniaBiegu.OdstepOdKrawZewn;
			numOdstepKrawPrawaLBiegu.Value = (decimal)data.LiniaBiegu.OdstepOdKrawWewn;

			// In symmetric mode the offsets are derived from the run width, so both offset boxes
			// are locked.
			if(data.LiniaBiegu.SymetrycznieWgBiegu)
			{
				chkSymetrycznieLBiegu.Checked = true;
				numOdstepKrawLewaLBiegu.Enabled = false;
				numOdstepKrawPrawaLBiegu.Enabled = false;
			}
			else
			{
				chkSymetrycznieLBiegu.Checked = false;
				numOdstepKrawLewaLBiegu.Enabled = true;
				numOdstepKrawPrawaLBiegu.Enabled = true;
			}

			// Any type other than `DwieLinie` is shown as the triangle button.
			if(data.LiniaBiegu.GrotStrzalki.Typ == GarbeLor.enGrotStrzalki.DwieLinie)
				radGrotDwieLinie.Checked = true;
			else
				radGrotTrojkat.Checked = true;
			numSzerGrotu.Value = (decimal)data.LiniaBiegu.GrotStrzalki.Szerokosc;
			numWysGrotu.Value = (decimal)data.LiniaBiegu.GrotStrzalki.Wysokosc;

			numPromienPktZaczep.Value = (decimal)data.LiniaBiegu.PunktZaczepienia.Promien;
			if(data.LiniaBiegu.PunktZaczepienia.Wypelnienie)
				chkWypelnieniePktZaczep.Checked = true;
			else
				chkWypelnieniePktZaczep.Checked = false;
		}

		// ---------------------------------------------------------------------

		#region IDockableForm Members

		// ---------------------------------------------------------------------

		public System.Drawing.Size GetDefaultSize()
		{
			return myDefaultSize;
		}

		// ---------------------------------------------------------------------

		public string GetDefaultName()
		{
			// The caption, "Linia biegu".
			return this.Text;
		}

		// ---------------------------------------------------------------------

		void IDockableForm.DoPage()
		{
			// Lets the docking code refresh the page through the interface while the work stays in
			// the private method.
			DoPage();
		}

		// ---------------------------------------------------------------------

		public event System.EventHandler Changed;

		// ---------------------------------------------------------------------

		public GarbeLor.Schody2D GetData()
		{
			return data;
		}

		// ---------------------------------------------------------------------

		public void SetData(GarbeLor.Schody2D value)
		{
			// Only the reference is stored; the controls keep their old values until `DoPage` runs
			// again.
			data = value;

			foreach(Form myform in liDockedForms)
			{
				// An exception from one docked form is swallowed, so the remaining forms still
				// receive the data.
				try { ((IDockableForm)myform).SetData(value); }
				catch {};
			}
		}

		#endregion

		// ---------------------------------------------------------------------

		protected virtual void OnChanged(System.EventArgs e)
		{
			// With no subscribers, edits change `data` but notify nobody.
			if(Changed != null)
				Changed(this, e);
		}

		// ---------------------------------------------------------------------

		private void chkPokazLBiegu_Click(object sender, System.EventArgs e)
		{
			// Click fires after the box has toggled, so `Checked` already holds the new state.
			data.LiniaBiegu.Pokaz = chkPokazLBiegu.Checked;
			this.OnChanged(e);
		}

		// ---------------------------------------------------------------------

		private void chkSymetrycznieLBiegu_Click(object sender, System.EventArgs e)
		{
			// All of these handlers assume `Biegi` is non-empty and its first element is a
			// `Bieg2D`; otherwise the index or the cast throws.
			if(chkSymetrycznieLBiegu.Checked)
			{
				data.LiniaBiegu.SymetrycznieWgBiegu = true;
				// Centres the line: a run width of 100 gives 50 for both offsets. The boxes are
				// not updated here.
				data.LiniaBiegu.OdstepOdKrawZewn = ((GarbeLor.Bieg2D)data.Biegi[0]).Szerokosc/2f;
				data.LiniaBiegu.OdstepOdKrawWewn = data.LiniaBiegu.OdstepOdKrawZewn;
			}
			else
				data.LiniaBiegu.SymetrycznieWgBiegu = false;

			this.OnChanged(e);
		}

		// ---------------------------------------------------------------------

		private void numOdstepKrawLewaLBiegu_Validated(object sender, System.EventArgs e)
		{
			// The two offsets always sum to the run width, and each stays at least 1. Example with
			// width 120: an input of 30 gives outer 30 and inner 90. An input of 125 gives outer
			// 119 and inner 1.
			if((float)numOdstepKrawLewaLBiegu.Value <= ((GarbeLor.Bieg2D)data.Biegi[0]).Szerokosc-1)
			{
				data.LiniaBiegu.OdstepOdKrawZewn = (float)(decimal)numOdstepKrawLewaLBiegu.Value;
				data.LiniaBiegu.OdstepOdKrawWewn = ((GarbeLor.Bieg2D)data.Biegi[0]).Szerokosc - data.LiniaBiegu.OdstepOdKrawZewn;
			}
			else
			{
				data.LiniaBiegu.OdstepOdKrawZewn = ((GarbeLor.Bieg2D)data.Biegi[0]).Szerokosc-1;
				data.LiniaBiegu.OdstepOdKrawWewn = 1;
			}
			// The smaller offset bounds the arrowhead half-width and the anchor radius. With
			// offsets 30 and 90, a width above 60 drops to 60 and a radius above 30 drops to 30.
			float OdstWewnZewn = (data.LiniaBiegu.OdstepOdKrawZewn < data.LiniaBiegu.OdstepOdKrawWewn) ?
				data.LiniaBiegu.OdstepOdKrawZewn : data.LiniaBiegu.OdstepOdKrawWewn;
			if(data.LiniaBiegu.GrotStrzalki.Szerokosc/2 > OdstWewnZewn)
				data.LiniaBiegu.GrotStrzalki.Szerokosc = 2*OdstWewnZewn;
			if(data.LiniaBiegu.PunktZaczepienia.Promien > OdstWewnZewn)
				data.LiniaBiegu.PunktZaczepienia.Promien = OdstWewnZewn;

			this.OnChanged(e);
		}

		/// <summary>
		/// The guard stops programmatic changes from writing back, while spinning or typing in a
		/// focused box takes effect at once. Validated also runs when focus leaves the box.
		/// </summary>
		private void numOdstepKrawLewaLBiegu_ValueChanged(object sender, System.EventArgs e)
		{
			if(!numOdstepKrawLewaLBiegu.Focused)
				return;
			numOdstepKrawLewaLBiegu_Validated(sender, e);
		}

		// ---------------------------------------------------------------------

		private void numOdstepKrawPrawaLBiegu_Validated(object sender, System.EventArgs e)
		{
			// Mirrors the outer-offset handler with the roles swapped: the inner offset is the
			// input, and the outer offset becomes the remainder.
			if((float)numOdstepKrawPrawaLBiegu.Value <= ((GarbeLor.Bieg2D)data.Biegi[0]).Szerokosc-1)
			{
				data.LiniaBiegu.OdstepOdKrawWewn = (float)(decimal)numOdstepKrawPrawaLBiegu.Value;
				data.LiniaBiegu.OdstepOdKrawZewn = ((GarbeLor.Bieg2D)data.Biegi[0]).Szerokosc - data.LiniaBiegu.OdstepOdKrawWewn;
			}
			else
			{
				data.LiniaBiegu.OdstepOdKrawWewn = ((GarbeLor.Bieg2D)data.Biegi[0]).Szerokosc-1;
				data.LiniaBiegu.OdstepOdKrawZewn = 1;
			}
			float OdstWewnZewn = (data.LiniaBiegu.OdstepOdKrawZewn < data.LiniaBiegu.OdstepOdKrawWewn) ?
				data.LiniaBiegu.OdstepOdKrawZewn : data.LiniaBiegu.OdstepOdKrawWewn;
			if(data.LiniaBiegu.GrotStrzalki.Szerokosc/2 > OdstWewnZewn)
				data.LiniaBiegu.GrotStrzalki.Szerokosc = 2*OdstWewnZewn;
			if(data.LiniaBiegu.PunktZaczepienia.Promien > OdstWewnZewn)
				data.LiniaBiegu.PunktZaczepienia.Promien = OdstWewnZewn;

			this.OnChanged(e);
		}

		private void numOdstepKrawPrawaLBiegu_ValueChanged(object sender, System.EventArgs e)
		{
			if(!numOdstepKrawPrawaLBiegu.Focused)
				return;
			numOdstepKrawPrawaLBiegu_Validated(sender, e);
		}

		// ---------------------------------------------------------------------

		private void radGrotDwieLinie_Click(object sender, System.EventArgs e)
		{
			// Clicking an already-checked button still raises `Changed`, even though the value is
			// unchanged.
			if(radGrotDwieLinie.Checked)
				data.LiniaBiegu.GrotStrzalki.Typ = GarbeLor.enGrotStrzalki.DwieLinie;
			this.OnChanged(e);
		}

		// ---------------------------------------------------------------------

		private void radGrotTrojkat_Click(object sender, System.EventArgs e)
		{
			if(radGrotTrojkat.Checked)
				data.LiniaBiegu.GrotStrzalki.Typ = GarbeLor.enGrotStrzalki.Trojkat;
			this.OnChanged(e);
		}

		// ---------------------------------------------------------------------

		private void numSzerGrotu_Validated(object sender, System.EventArgs e)
		{
			// In symmetric mode the width is capped at the full run width. Otherwise it is capped
			// at twice the smaller offset: offsets 30 and 90 with an input of 80 give 60.
			if(data.LiniaBiegu.SymetrycznieWgBiegu)
			{
				if((float)numSzerGrotu.Value > ((GarbeLor.Bieg2D)data.Biegi[0]).Szerokosc)
					data.LiniaBiegu.GrotStrzalki.Szerokosc = ((GarbeLor.Bieg2D)data.Biegi[0]).Szerokosc;
				else
					data.LiniaBiegu.GrotStrzalki.Szerokosc = (float)(decimal)numSzerGrotu.Value;
			}
			else
			{
				float OdstWewnZewn = (data.LiniaBiegu.OdstepOdKrawZewn < data.LiniaBiegu.OdstepOdKrawWewn) ?
					data.LiniaBiegu.OdstepOdKrawZewn : data.LiniaBiegu.OdstepOdKrawWewn;
				if((float)numSzerGrotu.Value > 2*OdstWewnZewn)
					data.LiniaBiegu.GrotStrzalki.Szerokosc = 2*OdstWewnZewn;
				else
					data.LiniaBiegu.GrotStrzalki.Szerokosc = (float)(decimal)numSzerGrotu.Value;
			}
			this.OnChanged(e);
		}

		private void numSzerGrotu_ValueChanged(object sender, System.EventArgs e)
		{
			if(!numSzerGrotu.Focused)
				return;
			numSzerGrotu_Validated(sender, e);
		}

		// ---------------------------------------------------------------------

		private void numWysGrotu_Validated(object sender, System.EventArgs e)
		{
			GarbeLor.Bieg2D bieg = (GarbeLor.Bieg2D)data.Biegi[0];
			// The height is capped at the number of steps minus one, times the step width. Ten
			// steps of 25 allow at most 225, and a single step allows 0.
			if((float)numWysGrotu.Value > (bieg.LiczbaStopni-1)*bieg.Stopien.Szerokosc)
				data.LiniaBiegu.GrotStrzalki.Wysokosc = (bieg.LiczbaStopni-1)*bieg.Stopien.Szerokosc;
			else
				data.LiniaBiegu.GrotStrzalki.Wysokosc = (float)(decimal)numWysGrotu.Value;
			this.OnChanged(e);
		}

		private void numWysGrotu_ValueChanged(object sender, System.EventArgs e)
		{
			if(!numWysGrotu.Focused)
				return;
			numWysGrotu_Validated(sender, e);
		}

		// ---------------------------------------------------------------------
		private void numPromienPktZaczep_Validated(object sender, System.EventArgs e)
		{
			// The radius is capped at the smaller of the step width and the nearer offset. With a
			// step width of 25, a nearer offset of 30 and an input of 40, the radius becomes 25.
			float OdstWewnZewn = (data.LiniaBiegu.OdstepOdKrawZewn < data.LiniaBiegu.OdstepOdKrawWewn) ?
				data.LiniaBiegu.OdstepOdKrawZewn : data.LiniaBiegu.OdstepOdKrawWewn;
			if(((float)numPromienPktZaczep.Value > ((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.Szerokosc) ||
				((float)numPromienPktZaczep.Value > OdstWewnZewn))
			{
				if(((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.Szerokosc < OdstWewnZewn)
					data.LiniaBiegu.PunktZaczepienia.Promien = ((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.Szerokosc;
				else
					data.LiniaBiegu.PunktZaczepienia.Promien = OdstWewnZewn;
			}
			else
				data.LiniaBiegu.PunktZaczepienia.Promien = (float)(decimal)numPromienPktZaczep.Value;
			this.OnChanged(e);
		}

		private void numPromienPktZaczep_ValueChanged(object sender, System.EventArgs e)
		{
			if(!numPromienPktZaczep.Focused)
				return;
			numPromienPktZaczep_Validated(sender, e);
		}

		// ---------------------------------------------------------------------

		private void chkWypelnieniePktZaczep_Click(object sender, System.EventArgs e)
		{
			// Stores the fill flag directly; no other value depends on it, so nothing is limited
			// here.
			data.LiniaBiegu.PunktZaczepienia.Wypelnienie = chkWypelnieniePktZaczep.Checked;
			this.OnChanged(e);
		}

		// ---------------------------------------------------------------------

		private void Label20_Click(object sender, System.EventArgs e)
		{

		}
	}
}
