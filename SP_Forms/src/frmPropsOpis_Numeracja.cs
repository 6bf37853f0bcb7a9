/*
 * Edits the step-numbering settings held in data.Opis.NumeracjaStopni: the outer and inner edge
 * distances, which edge is measured from, the distance from the step edge, the text rotation and
 * the step-height flag. The host hands over a Schody2D through the constructor or SetData, then
 * calls DoPage through IDockableForm to copy the stored values into the controls. Each user edit
 * writes straight into that shared object and raises Changed, so listeners see the new value at
 * once. SetData passes the same object on to every form in liDockedForms.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SP_Forms
{
	/// <summary>
	/// Summary description for frmPropsOpis_Numeracja.
	/// </summary>
	public class frmPropsOpis_Numeracja : System.Windows.Forms.Form, SP_Forms.IDockableForm
	{
		/// <summary>
		/// Starts hidden, like the edge panel and lblUkladTekstu_Numeracja, and nothing in this
		/// class shows them. DoPage and the click handlers still keep them in step with the data.
		/// </summary>
		internal System.Windows.Forms.Panel panUkladTekstu_Numeracja;
		/// <summary>
		/// Laid out left to right as 0, 180, 90 and 270, which is also their tab order. The 0
		/// button starts checked.
		/// </summary>
		internal System.Windows.Forms.RadioButton radObrotTekstu_Num_0;
		internal System.Windows.Forms.RadioButton radObrotTekstu_Num_90;
		internal System.Windows.Forms.RadioButton radObrotTekstu_Num_180;
		internal System.Windows.Forms.RadioButton radObrotTekstu_Num_270;
		internal System.Windows.Forms.Panel panOdstepOdKrawBocznej_Opis;
		internal System.Windows.Forms.RadioButton radOdstepNumOdKrawLewej_Opis;
		internal System.Windows.Forms.RadioButton radOdstepNumOdKrawPrawej_Opis;
		internal System.Windows.Forms.Label label60;
		internal System.Windows.Forms.Label label64;
		internal System.Windows.Forms.Label lblUkladTekstu_Numeracja;
		/// <summary>
		/// Lives inside the hidden edge panel. The visible distance spinners are
		/// numOdstepNumOdKrawLewej and numOdstepNumOdLiniiStopnia, both with a range of 0 to
		/// 1,000,000.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numOdstepNumOdKrawPrawej;
		private System.Windows.Forms.NumericUpDown numOdstepNumOdKrawLewej;
		private System.Windows.Forms.NumericUpDown numOdstepNumOdLiniiStopnia;
		/// <summary>
		/// Writes on Click rather than CheckedChanged, so setting Checked in DoPage does not write
		/// back or raise Changed.
		/// </summary>
		internal System.Windows.Forms.CheckBox chkPokazKotyWys;

		private GarbeLor.Schody2D data;
		private System.Drawing.Size myDefaultSize;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Nothing is read from myData here, so the controls show only designer defaults until
		/// DoPage runs.
		/// </summary>
		public frmPropsOpis_Numeracja(GarbeLor.Schody2D myData)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Kept by reference. Every handler writes straight into this object, and SetData
			// replaces it.
			data = myData;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Owned components are released only on an explicit Dispose, not from the finalizer
			// path.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPropsOpis_Numeracja));
			this.panUkladTekstu_Numeracja = new System.Windows.Forms.Panel();
			this.radObrotTekstu_Num_0 = new System.Windows.Forms.RadioButton();
			this.radObrotTekstu_Num_90 = new System.Windows.Forms.RadioButton();
			this.radObrotTekstu_Num_180 = new System.Windows.Forms.RadioButton();
			this.radObrotTekstu_Num_270 = new System.Windows.Forms.RadioButton();
			this.panOdstepOdKrawBocznej_Opis = new System.Windows.Forms.Panel();
			this.numOdstepNumOdKrawPrawej = new System.Windows.Forms.NumericUpDown();
			this.radOdstepNumOdKrawLewej_Opis = new System.Windows.Forms.RadioButton();
			this.radOdstepNumOdKrawPrawej_Opis = new System.Windows.Forms.RadioButton();
			this.numOdstepNumOdKrawLewej = new System.Windows.Forms.NumericUpDown();
			this.label60 = new System.Windows.Forms.Label();
			this.label64 = new System.Windows.Forms.Label();
			this.lblUkladTekstu_Numeracja = new System.Windows.Forms.Label();
			this.numOdstepNumOdLiniiStopnia = new System.Windows.Forms.NumericUpDown();
			this.chkPokazKotyWys = new System.Windows.Forms.CheckBox();
			this.panUkladTekstu_Numeracja.SuspendLayout();
			this.panOdstepOdKrawBocznej_Opis.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numOdstepNumOdKrawPrawej)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numOdstepNumOdKrawLewej)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numOdstepNumOdLiniiStopnia)).BeginInit();
			this.SuspendLayout();
			// 
			// panUkladTekstu_Numeracja
			// 
			this.panUkladTekstu_Numeracja.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.panUkladTekstu_Numeracja.Controls.Add(this.radObrotTekstu_Num_0);
			this.panUkladTekstu_Numeracja.Controls.Add(this.radObrotTekstu_Num_90);
			this.panUkladTekstu_Numeracja.Controls.Add(this.radObrotTekstu_Num_180);
			this.panUkladTekstu_Numeracja.Controls.Add(this.radObrotTekstu_Num_270);
			this.panUkladTekstu_Numeracja.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.panUkladTekstu_Numeracja.Location = new System.Drawing.Point(169, 212);
			this.panUkladTekstu_Numeracja.Name = "panUkladTekstu_Numeracja";
			this.panUkladTekstu_Numeracja.Size = new System.Drawing.Size(86, 21);
			this.panUkladTekstu_Numeracja.TabIndex = 80;
			this.panUkladTekstu_Numeracja.TabStop = true;
			this.panUkladTekstu_Numeracja.Visible = false;
			// 
			// radObrotTekstu_Num_0
			// 
			this.radObrotTekstu_Num_0.Appearance = System.Windows.Forms.Appearance.Button;
			this.radObrotTekstu_Num_0.Checked = true;
			this.radObrotTekstu_Num_0.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.radObrotTekstu_Num_0.Image = ((System.Drawing.Image)(resources.GetObject("radObrotTekstu_Num_0.Image")));
			this.radObrotTekstu_Num_0.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radObrotTekstu_Num_0.Location = new System.Drawing.Point(0, 0);
			this.radObrotTekstu_Num_0.Name = "radObrotTekstu_Num_0";
			this.radObrotTekstu_Num_0.Size = new System.Drawing.Size(21, 21);
			this.radObrotTekstu_Num_0.TabIndex = 0;
			this.radObrotTekstu_Num_0.TabStop = true;
			this.radObrotTekstu_Num_0.Click += new System.EventHandler(this.radObrotTekstu_Num_0_Click);
			// 
			// radObrotTekstu_Num_90
			// 
			this.radObrotTekstu_Num_90.Appearance = System.Windows.Forms.Appearance.Button;
			this.radObrotTekstu_Num_90.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.radObrotTekstu_Num_90.Image = ((System.Drawing.Image)(resources.GetObject("radObrotTekstu_Num_90.Image")));
			this.radObrotTekstu_Num_90.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radObrotTekstu_Num_90.Location = new System.Drawing.Point(41, 0);
			this.radObrotTekstu_Num_90.Name = "radObrotTekstu_Num_90";
			this.radObrotTekstu_Num_90.Size = new System.Drawing.Size(21, 21);
			this.radObrotTekstu_Num_90.TabIndex = 2;
			this.radObrotTekstu_Num_90.Click += new System.EventHandler(this.radObrotTekstu_Num_90_Click);
			// 
			// radObrotTekstu_Num_180
			// 
			this.radObrotTekstu_Num_180.Appearance = System.Windows.Forms.Appearance.Button;
			this.radObrotTekstu_Num_180.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.radObrotTekstu_Num_180.Image = ((System.Drawing.Image)(resources.GetObject("radObrotTekstu_Num_180.Image")));
			this.radObrotTekstu_Num_180.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radObrotTekstu_Num_180.Location = new System.Drawing.Point(21, 0);
			this.radObrotTekstu_Num_180.Name = "radObrotTekstu_Num_180";
			this.radObrotTekstu_Num_180.Size = new System.Drawing.Size(21, 21);
			this.radObrotTekstu_Num_180.TabIndex = 1;
			this.radObrotTekstu_Num_180.Click += new System.EventHandler(this.radObrotTekstu_Num_180_Click);
			// 
			// radObrotTekstu_Num_270
			// 
			this.radObrotTekstu_Num_270.Appearance = System.Windows.Forms.Appearance.Button;
			this.radObrotTekstu_Num_270.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.radObrotTekstu_Num_270.Image = ((System.Drawing.Image)(resources.GetObject("radObrotTekstu_Num_270.Image")));
			this.radObrotTekstu_Num_270.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radObrotTekstu_Num_270.Location = new System.Drawing.Point(62, 0);
			this.radObrotTekstu_Num_270.Name = "radObrotTekstu_Num_270";
			this.radObrotTekstu_Num_270.Size = new System.Drawing.Size(21, 21);
			this.radObrotTekstu_Num_270.TabIndex = 3;
			this.radObrotTekstu_Num_270.Click += new System.EventHandler(this.radObrotTekstu_Num_270_Click);
			// 
			// panOdstepOdKrawBocznej_Opis
			// 
			this.panOdstepOdKrawBocznej_Opis.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.panOdstepOdKrawBocznej_Opis.Controls.Add(this.numOdstepNumOdKrawPrawej);
			this.panOdstepOdKrawBocznej_Opis.Controls.Add(this.radOdstepNumOdKrawLewej_Opis);
			this.panOdstepOdKrawBocznej_Opis.Controls.Add(this.radOdstepNumOdKrawPrawej_Opis);
			this.panOdstepOdKrawBocznej_Opis.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.panOdstepOdKrawBocznej_Opis.Location = new System.Drawing.Point(10, 157);
			this.panOdstepOdKrawBocznej_Opis.Name = "panOdstepOdKrawBocznej_Opis";
			this.panOdstepOdKrawBocznej_Opis.Size = new System.Drawing.Size(247, 50);
			this.panOdstepOdKrawBocznej_Opis.TabIndex = 79;
			this.panOdstepOdKrawBocznej_Opis.TabStop = true;
			this.panOdstepOdKrawBocznej_Opis.Visible = false;
			// 
			// numOdstepNumOdKrawPrawej
			// 
			this.numOdstepNumOdKrawPrawej.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numOdstepNumOdKrawPrawej.Location = new System.Drawing.Point(161, 27);
			this.numOdstepNumOdKrawPrawej.Maximum = new System.Decimal(new int[] {
																					 1000000,
																					 0,
																					 0,
																					 0});
			this.numOdstepNumOdKrawPrawej.Name = "numOdstepNumOdKrawPrawej";
			this.numOdstepNumOdKrawPrawej.Size = new System.Drawing.Size(86, 21);
			this.numOdstepNumOdKrawPrawej.TabIndex = 98;
			this.numOdstepNumOdKrawPrawej.ValueChanged += new System.EventHandler(this.numOdstepNumOdKrawPrawej_Opis_ValueChanged);
			this.numOdstepNumOdKrawPrawej.Validated += new System.EventHandler(this.numOdstepNumOdKrawPrawej_Validated);
			// 
			// radOdstepNumOdKrawLewej_Opis
			// 
			this.radOdstepNumOdKrawLewej_Opis.Checked = true;
			this.radOdstepNumOdKrawLewej_Opis.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.radOdstepNumOdKrawLewej_Opis.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radOdstepNumOdKrawLewej_Opis.Location = new System.Drawing.Point(14, 3);
			this.radOdstepNumOdKrawLewej_Opis.Name = "radOdstepNumOdKrawLewej_Opis";
			this.radOdstepNumOdKrawLewej_Opis.Size = new System.Drawing.Size(142, 17);
			this.radOdstepNumOdKrawLewej_Opis.TabIndex = 0;
			this.radOdstepNumOdKrawLewej_Opis.TabStop = true;
			this.radOdstepNumOdKrawLewej_Opis.Text = "...od kraw. zewnętrznej:";
			this.radOdstepNumOdKrawLewej_Opis.Click += new System.EventHandler(this.radOdstepNumOdKrawLewej_Opis_Click);
			// 
			// radOdstepNumOdKrawPrawej_Opis
			// 
			this.radOdstepNumOdKrawPrawej_Opis.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.radOdstepNumOdKrawPrawej_Opis.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radOdstepNumOdKrawPrawej_Opis.Location = new System.Drawing.Point(14, 27);
			this.radOdstepNumOdKrawPrawej_Opis.Name = "radOdstepNumOdKrawPrawej_Opis";
			this.radOdstepNumOdKrawPrawej_Opis.Size = new System.Drawing.Size(142, 17);
			this.radOdstepNumOdKrawPrawej_Opis.TabIndex = 1;
			this.radOdstepNumOdKrawPrawej_Opis.Text = "...od kraw. wewnętrznej:";
			this.radOdstepNumOdKrawPrawej_Opis.Click += new System.EventHandler(this.radOdstepNumOdKrawPrawej_Opis_Click);
			// 
			// numOdstepNumOdKrawLewej
			// 
			this.numOdstepNumOdKrawLewej.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numOdstepNumOdKrawLewej.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.numOdstepNumOdKrawLewej.Location = new System.Drawing.Point(171, 10);
			this.numOdstepNumOdKrawLewej.Maximum = new System.Decimal(new int[] {
																					1000000,
																					0,
																					0,
																					0});
			this.numOdstepNumOdKrawLewej.Name = "numOdstepNumOdKrawLewej";
			this.numOdstepNumOdKrawLewej.Size = new System.Drawing.Size(86, 22);
			this.numOdstepNumOdKrawLewej.TabIndex = 98;
			this.numOdstepNumOdKrawLewej.ValueChanged += new System.EventHandler(this.numOdstepNumOdKrawLewej_Opis_ValueChanged);
			this.numOdstepNumOdKrawLewej.Validated += new System.EventHandler(this.numOdstepNumOdKrawLewej_Validated);
			// 
			// label60
			// 
			this.label60.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label60.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label60.Location = new System.Drawing.Point(10, 11);
			this.label60.Name = "label60";
			this.label60.Size = new System.Drawing.Size(156, 17);
			this.label60.TabIndex = 76;
			this.label60.Text = "Odstęp od kraw. zewn. biegu:";
			this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label64
			// 
			this.label64.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.label64.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label64.Location = new System.Drawing.Point(10, 34);
			this.label64.Name = "label64";
			this.label64.Size = new System.Drawing.Size(156, 18);
			this.label64.TabIndex = 77;
			this.label64.Text = "Odstęp od krawędzi stopnia:";
			this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblUkladTekstu_Numeracja
			// 
			this.lblUkladTekstu_Numeracja.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.lblUkladTekstu_Numeracja.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblUkladTekstu_Numeracja.Location = new System.Drawing.Point(8, 214);
			this.lblUkladTekstu_Numeracja.Name = "lblUkladTekstu_Numeracja";
			this.lblUkladTekstu_Numeracja.Size = new System.Drawing.Size(156, 17);
			this.lblUkladTekstu_Numeracja.TabIndex = 78;
			this.lblUkladTekstu_Numeracja.Text = "Układ tekstu:";
			this.lblUkladTekstu_Numeracja.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblUkladTekstu_Numeracja.Visible = false;
			// 
			// numOdstepNumOdLiniiStopnia
			// 
			this.numOdstepNumOdLiniiStopnia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numOdstepNumOdLiniiStopnia.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.numOdstepNumOdLiniiStopnia.Location = new System.Drawing.Point(171, 34);
			this.numOdstepNumOdLiniiStopnia.Maximum = new System.Decimal(new int[] {
																					   1000000,
																					   0,
																					   0,
																					   0});
			this.numOdstepNumOdLiniiStopnia.Name = "numOdstepNumOdLiniiStopnia";
			this.numOdstepNumOdLiniiStopnia.Size = new System.Drawing.Size(86, 22);
			this.numOdstepNumOdLiniiStopnia.TabIndex = 98;
			this.numOdstepNumOdLiniiStopnia.ValueChanged += new System.EventHandler(this.numOdstepNumOdLiniiStopnia_Opis_ValueChanged);
			this.numOdstepNumOdLiniiStopnia.Validated += new System.EventHandler(this.numOdstepNumOdLiniiStopnia_Validated);
			// 
			// chkPokazKotyWys
			// 
			this.chkPokazKotyWys.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkPokazKotyWys.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.chkPokazKotyWys.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkPokazKotyWys.Location = new System.Drawing.Point(14, 61);
			this.chkPokazKotyWys.Name = "chkPokazKotyWys";
			this.chkPokazKotyWys.Size = new System.Drawing.Size(243, 17);
			this.chkPokazKotyWys.TabIndex = 99;
			this.chkPokazKotyWys.Text = "Pokaż wysokości stopni";
			this.chkPokazKotyWys.Click += new System.EventHandler(this.chkPokazKotyWys_Click);
			// 
			// frmPropsOpis_Numeracja
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(267, 98);
			this.Controls.Add(this.chkPokazKotyWys);
			this.Controls.Add(this.numOdstepNumOdKrawLewej);
			this.Controls.Add(this.numOdstepNumOdLiniiStopnia);
			this.Controls.Add(this.panUkladTekstu_Numeracja);
			this.Controls.Add(this.panOdstepOdKrawBocznej_Opis);
			this.Controls.Add(this.label60);
			this.Controls.Add(this.label64);
			this.Controls.Add(this.lblUkladTekstu_Numeracja);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmPropsOpis_Numeracja";
			this.Text = "Numeracja stopni";
			this.Load += new System.EventHandler(this.frmPropsOpis_Numeracja_Load);
			this.panUkladTekstu_Numeracja.ResumeLayout(false);
			this.panOdstepOdKrawBocznej_Opis.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.numOdstepNumOdKrawPrawej)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numOdstepNumOdKrawLewej)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numOdstepNumOdLiniiStopnia)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Docking Form
		/// <summary>
		/// Forms docked into this one. In this class it is read only by SetData, which forwards new
		/// data to them.
		/// </summary>
		System.Collections.Generic.List<Form> liDockedForms = new System.Collections.Generic.List<Form>();
		System.Collections.Generic.List<Size> iDockedFormsDefSizes = new System.Collections.Generic.List<Size>();
		#endregion

		/// <summary>
		/// Controls keep their designer defaults until DoPage runs through IDockableForm.
		/// </summary>
		private void frmPropsOpis_Numeracja_Load(object sender, System.EventArgs e)
		{
		
		}

		/// <summary>
		/// Only reads data. It never writes to it and never raises Changed, so it can be called
		/// again safely to refresh the page.
		/// </summary>
		private void DoPage()
		{
			// Odstęp numeracji od krawędzi
			numOdstepNumOdKrawLewej.Value = (decimal)data.Opis.NumeracjaStopni.OdstepOdKrawLewej;
			// NumericUpDown throws for values outside 0 to 1,000,000, so stored distances must
			// stay in that range before DoPage runs.
			numOdstepNumOdKrawPrawej.Value = (decimal)data.Opis.NumeracjaStopni.OdstepOdKrawPrawej;

			numOdstepNumOdLiniiStopnia.Value = (decimal)data.Opis.NumeracjaStopni.OdstepOdKrawStopnia;
			
			// Krawędź ustalania odległości
			if (data.Opis.NumeracjaStopni.KtoraKrawedz == 0)
			{
				// KtoraKrawedz 0 selects the outer edge and any other value is shown as the inner
				// edge. Only the spinner for the chosen edge is enabled. Setting Checked from code
				// does not raise Click, so nothing is written back.
				radOdstepNumOdKrawLewej_Opis.Checked = true;
				numOdstepNumOdKrawLewej.Enabled = true;
				numOdstepNumOdKrawPrawej.Enabled = false;
			}
			else
			{
				radOdstepNumOdKrawPrawej_Opis.Checked = true;
				numOdstepNumOdKrawPrawej.Enabled = true;
				numOdstepNumOdKrawLewej.Enabled = false;
			}

			// Układ tekstu
			if (data.Opis.NumeracjaStopni.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Normalnie)
			{
				// A rotation matching none of the four values leaves the buttons as they were.
				radObrotTekstu_Num_0.Checked = true;
			}
			else if (data.Opis.NumeracjaStopni.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.DoGoryNogami)
			{
				radObrotTekstu_Num_180.Checked = true;
			}
			else if (data.Opis.NumeracjaStopni.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
			{
				// Lewo maps to the 90 button and Prawo to the 270 button. The click handlers use
				// the same mapping in reverse.
				radObrotTekstu_Num_90.Checked = true;
			}
			else if (data.Opis.NumeracjaStopni.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Prawo)
			{
				radObrotTekstu_Num_270.Checked = true;
			}

			// Pokazuj wysokości stopni
			this.chkPokazKotyWys.Checked = data.Opis.NumeracjaStopni.PokazKotyWys;
		}

		public System.Drawing.Size GetDefaultSize()
		{
			return myDefaultSize;
		}

		/// <summary>
		/// Returns the caption set in InitializeComponent, "Numeracja stopni".
		/// </summary>
		public string GetDefaultName()
		{
			return this.Text;
		}

		/// <summary>
		/// Explicit implementation, so outside code can reach DoPage only through an IDockableForm
		/// reference.
		/// </summary>
		void IDockableForm.DoPage()
		{
			DoPage();
		}

		/// <summary>
		/// Raised after each user edit with this form as sender. No arguments describe what
		/// changed.
		/// </summary>
		public event System.EventHandler Changed;

		/// <summary>
		/// Returns the stored reference itself, so changes made through it are seen by this form.
		/// </summary>
		public GarbeLor.Schody2D GetData()
		{
			return data;
		}
		/// <summary>
		/// Does not call DoPage, so the controls keep showing the old values until the host calls
		/// DoPage.
		/// </summary>
		public void SetData(GarbeLor.Schody2D value)
		{
			data = value;
			// Docked forms receive the same data. Any exception they throw is ignored, including
			// the cast failing for a form that is not an IDockableForm.
			foreach (Form frm in liDockedForms)
			{
				try
				{
					((SP_Forms.IDockableForm)frm).SetData(value);
				}
				catch{}
			}
		}

		/// <summary>
		/// Copying to a local is skipped, so the null check and the call read Changed separately.
		/// </summary>
		protected virtual void OnChanged(System.EventArgs e)
		{
			if (Changed != null)
			{
				Changed (this, e);
			}
		}

		private void radOdstepNumOdKrawLewej_Opis_Click(object sender, System.EventArgs e)
		{
			// Changed is raised on every click, even when nothing was written.
			if (radOdstepNumOdKrawLewej_Opis.Checked)
			{
				// 0 marks the outer edge, matching the test in DoPage.
				data.Opis.NumeracjaStopni.KtoraKrawedz = 0;
			}
			OnChanged(e);
		}

		private void radOdstepNumOdKrawPrawej_Opis_Click(object sender, System.EventArgs e)
		{
			if (radOdstepNumOdKrawPrawej_Opis.Checked)
			{
				// 1 marks the inner edge. DoPage treats any non-zero value the same way.
				data.Opis.NumeracjaStopni.KtoraKrawedz = 1;
			}
			OnChanged(e);
		}

		/// <summary>
		/// Keeps the outer and inner distances summing to the width of the first flight. With width
		/// 120, entering 30 stores 30 and 90, while entering 150 is cut to 120 and stores 120 and
		/// 0. Requires data.Biegi[0] to be a Bieg2D, otherwise the cast yields null and this
		/// throws.
		/// </summary>
		private void numOdstepNumOdKrawLewej_Validated(object sender, System.EventArgs e)
		{
			// The spinner itself is not corrected. After a cap it still shows the typed value
			// while data holds the capped one, until DoPage runs again.
			float fOdstep = (float)numOdstepNumOdKrawLewej.Value;
			if (fOdstep > (data.Biegi[0] as GarbeLor.Bieg2D).Szerokosc) fOdstep = (data.Biegi[0] as GarbeLor.Bieg2D).Szerokosc;
			data.Opis.NumeracjaStopni.OdstepOdKrawLewej = fOdstep;
			data.Opis.NumeracjaStopni.OdstepOdKrawPrawej = (data.Biegi[0] as GarbeLor.Bieg2D).Szerokosc - data.Opis.NumeracjaStopni.OdstepOdKrawLewej;
			OnChanged(e);
		}

		private void numOdstepNumOdKrawLewej_Opis_ValueChanged(object sender, System.EventArgs e)
		{
			// Setting Value from code, as DoPage does, leaves the control unfocused, so nothing is
			// written back or reported. Typing or spinning applies at once.
			if (!numOdstepNumOdKrawLewej.Focused) return;
			// Validated fires again when focus leaves, so the same capped value is written a
			// second time and Changed is raised twice. The stored result is the same.
			numOdstepNumOdKrawLewej_Validated(sender, e);
		}

		/// <summary>
		/// Mirror of the outer-edge handler. The inner distance is capped at the first flight's
		/// width and the outer one becomes the remainder.
		/// </summary>
		private void numOdstepNumOdKrawPrawej_Validated(object sender, System.EventArgs e)
		{
			float fOdstep = (float)numOdstepNumOdKrawPrawej.Value;
			if (fOdstep > (data.Biegi[0] as GarbeLor.Bieg2D).Szerokosc) fOdstep = (data.Biegi[0] as GarbeLor.Bieg2D).Szerokosc;
			data.Opis.NumeracjaStopni.OdstepOdKrawPrawej = fOdstep;
			// With width 120, entering 50 here stores 50 as the inner distance and 70 as the outer
			// one.
			data.Opis.NumeracjaStopni.OdstepOdKrawLewej = (data.Biegi[0] as GarbeLor.Bieg2D).Szerokosc - data.Opis.NumeracjaStopni.OdstepOdKrawPrawej;
			OnChanged(e);
		}

		private void numOdstepNumOdKrawPrawej_Opis_ValueChanged(object sender, System.EventArgs e)
		{
			// Same focus guard as the outer-edge spinner, so refreshes from DoPage are ignored.
			if (!numOdstepNumOdKrawPrawej.Focused) return;
			numOdstepNumOdKrawPrawej_Validated(sender, e);
		}

		private void numOdstepNumOdLiniiStopnia_Validated(object sender, System.EventArgs e)
		{
			// Caps the distance from the step line at the step width of the first flight.
			if ((float)numOdstepNumOdLiniiStopnia.Value > (data.Biegi[0] as GarbeLor.Bieg2D).Stopien.Szerokosc)
			{
				// With a step width of 25, entering 40 stores 25. The other edge distances are not
				// touched.
				data.Opis.NumeracjaStopni.OdstepOdKrawStopnia = (data.Biegi[0] as GarbeLor.Bieg2D).Stopien.Szerokosc;
			}
			else
			{
				data.Opis.NumeracjaStopni.OdstepOdKrawStopnia = (float)numOdstepNumOdLiniiStopnia.Value;
			}
			OnChanged(e);
		}

		private void numOdstepNumOdLiniiStopnia_Opis_ValueChanged(object sender, System.EventArgs e)
		{
			// Same focus guard, so typing or spinning applies at once and DoPage refreshes do not.
			if (!numOdstepNumOdLiniiStopnia.Focused) return;
			numOdstepNumOdLiniiStopnia_Validated(sender, e);
		}

		private void radObrotTekstu_Num_0_Click(object sender, System.EventArgs e)
		{
			// A button-style radio is already checked when its Click fires, so the assignment runs
			// on each click.
			if (radObrotTekstu_Num_0.Checked)
			{
				data.Opis.NumeracjaStopni.ObrotTekstu = GarbeLor.enObrotTekstuOpisu.Normalnie;
			}
			OnChanged(e);
		}

		private void radObrotTekstu_Num_180_Click(object sender, System.EventArgs e)
		{
			if (radObrotTekstu_Num_180.Checked)
			{
				data.Opis.NumeracjaStopni.ObrotTekstu = GarbeLor.enObrotTekstuOpisu.DoGoryNogami;
			}
			OnChanged(e);
		}

		private void radObrotTekstu_Num_90_Click(object sender, System.EventArgs e)
		{
			if (radObrotTekstu_Num_90.Checked)
			{
				data.Opis.NumeracjaStopni.ObrotTekstu = GarbeLor.enObrotTekstuOpisu.Lewo;
			}
			OnChanged(e);
		}

		private void radObrotTekstu_Num_270_Click(object sender, System.EventArgs e)
		{
			if (radObrotTekstu_Num_270.Checked)
			{
				data.Opis.NumeracjaStopni.ObrotTekstu = GarbeLor.enObrotTekstuOpisu.Prawo;
			}
			OnChanged(e);
		}

		private void chkPokazKotyWys_Click(object sender, System.EventArgs e)
		{
			// CheckBox toggles Checked before raising Click, so this stores the new state.
			data.Opis.NumeracjaStopni.PokazKotyWys = chkPokazKotyWys.Checked;
			OnChanged(e);
		}
	}
}
