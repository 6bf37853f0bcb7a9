namespace SP_Forms
{
	partial class frmPropsKonstr_I
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPropsKonstr_I));
			this.lblSzerSpocznika = new System.Windows.Forms.Label();
			this.chkSpocznik = new System.Windows.Forms.CheckBox();
			this.numSzerSpocznika = new System.Windows.Forms.NumericUpDown();
			this.numStopnieZa = new System.Windows.Forms.NumericUpDown();
			this.numStopniePrzed = new System.Windows.Forms.NumericUpDown();
			this.lblWyborKonfiguracji_I = new System.Windows.Forms.Label();
			this.panKonfig_I = new System.Windows.Forms.Panel();
			this.lblTypSchodow_I = new System.Windows.Forms.Label();
			this.radBezSpocznika = new dkWinControlsLib.dkColoredRadioButton();
			this.radSpocznik = new dkWinControlsLib.dkColoredRadioButton();
			this.panStopnie = new System.Windows.Forms.Panel();
			this.picStopniePrzedSpocz = new System.Windows.Forms.PictureBox();
			this.picStopnieZaSpocz = new System.Windows.Forms.PictureBox();
			this.radStopnieZaZabiegiem = new System.Windows.Forms.RadioButton();
			this.lblStopniePowyzej_Spocznik = new System.Windows.Forms.Label();
			this.lblStopniePonizej_Spocznik = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.lblRys_L = new System.Windows.Forms.Label();
			this.picSpocznik = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.numSzerSpocznika)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStopnieZa)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStopniePrzed)).BeginInit();
			this.panKonfig_I.SuspendLayout();
			this.panStopnie.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picStopniePrzedSpocz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picStopnieZaSpocz)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSpocznik)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSzerSpocznika
			// 
			this.lblSzerSpocznika.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblSzerSpocznika.AutoSize = true;
			this.lblSzerSpocznika.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblSzerSpocznika.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSzerSpocznika.Location = new System.Drawing.Point(114, 26);
			this.lblSzerSpocznika.Name = "lblSzerSpocznika";
			this.lblSzerSpocznika.Size = new System.Drawing.Size(112, 13);
			this.lblSzerSpocznika.TabIndex = 75;
			this.lblSzerSpocznika.Text = "Szerokość spocznika";
			this.lblSzerSpocznika.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// chkSpocznik
			// 
			this.chkSpocznik.AutoSize = true;
			this.chkSpocznik.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.chkSpocznik.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkSpocznik.Location = new System.Drawing.Point(19, 385);
			this.chkSpocznik.Name = "chkSpocznik";
			this.chkSpocznik.Size = new System.Drawing.Size(72, 17);
			this.chkSpocznik.TabIndex = 71;
			this.chkSpocznik.Text = "Spocznik";
			this.chkSpocznik.Visible = false;
			this.chkSpocznik.Click += new System.EventHandler(this.chkSpocznik_I_Click);
			// 
			// numSzerSpocznika
			// 
			this.numSzerSpocznika.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numSzerSpocznika.DecimalPlaces = 1;
			this.numSzerSpocznika.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.numSzerSpocznika.Location = new System.Drawing.Point(140, 46);
			this.numSzerSpocznika.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.numSzerSpocznika.Name = "numSzerSpocznika";
			this.numSzerSpocznika.Size = new System.Drawing.Size(74, 22);
			this.numSzerSpocznika.TabIndex = 1;
			this.numSzerSpocznika.ValueChanged += new System.EventHandler(this.numSzerSpocznika_I_ValueChanged);
			this.numSzerSpocznika.Validated += new System.EventHandler(this.numSzerSpocznika_I_Validated);
			// 
			// numStopnieZa
			// 
			this.numStopnieZa.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.numStopnieZa.Location = new System.Drawing.Point(89, 59);
			this.numStopnieZa.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.numStopnieZa.Name = "numStopnieZa";
			this.numStopnieZa.Size = new System.Drawing.Size(75, 22);
			this.numStopnieZa.TabIndex = 3;
			this.numStopnieZa.ValueChanged += new System.EventHandler(this.numStopnieZaSpocz_I_ValueChanged);
			this.numStopnieZa.Validated += new System.EventHandler(this.numStopnieZaSpocz_I_Validated);
			// 
			// numStopniePrzed
			// 
			this.numStopniePrzed.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.numStopniePrzed.Location = new System.Drawing.Point(89, 15);
			this.numStopniePrzed.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
			this.numStopniePrzed.Name = "numStopniePrzed";
			this.numStopniePrzed.Size = new System.Drawing.Size(75, 22);
			this.numStopniePrzed.TabIndex = 2;
			this.numStopniePrzed.ValueChanged += new System.EventHandler(this.numStopniePrzedSpocz_I_ValueChanged);
			this.numStopniePrzed.Validated += new System.EventHandler(this.numStopniePrzedSpocz_I_Validated);
			// 
			// lblWyborKonfiguracji_I
			// 
			this.lblWyborKonfiguracji_I.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblWyborKonfiguracji_I.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblWyborKonfiguracji_I.Location = new System.Drawing.Point(10, 8);
			this.lblWyborKonfiguracji_I.Name = "lblWyborKonfiguracji_I";
			this.lblWyborKonfiguracji_I.Size = new System.Drawing.Size(247, 17);
			this.lblWyborKonfiguracji_I.TabIndex = 82;
			this.lblWyborKonfiguracji_I.Text = "Typ schodów:";
			this.lblWyborKonfiguracji_I.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// panKonfig_I
			// 
			this.panKonfig_I.Controls.Add(this.lblTypSchodow_I);
			this.panKonfig_I.Controls.Add(this.radBezSpocznika);
			this.panKonfig_I.Controls.Add(this.radSpocznik);
			this.panKonfig_I.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.panKonfig_I.Location = new System.Drawing.Point(10, 28);
			this.panKonfig_I.Name = "panKonfig_I";
			this.panKonfig_I.Size = new System.Drawing.Size(260, 79);
			this.panKonfig_I.TabIndex = 0;
			// 
			// lblTypSchodow_I
			// 
			this.lblTypSchodow_I.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblTypSchodow_I.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.lblTypSchodow_I.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTypSchodow_I.Location = new System.Drawing.Point(6, 51);
			this.lblTypSchodow_I.Name = "lblTypSchodow_I";
			this.lblTypSchodow_I.Size = new System.Drawing.Size(232, 23);
			this.lblTypSchodow_I.TabIndex = 78;
			this.lblTypSchodow_I.Text = "Typ: Bez spocznika";
			this.lblTypSchodow_I.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// radBezSpocznika
			// 
			this.radBezSpocznika.Appearance = System.Windows.Forms.Appearance.Button;
			this.radBezSpocznika.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.radBezSpocznika.Checked = true;
			this.radBezSpocznika.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.radBezSpocznika.Image = ((System.Drawing.Image)(resources.GetObject("radBezSpocznika.Image")));
			this.radBezSpocznika.Location = new System.Drawing.Point(9, 7);
			this.radBezSpocznika.Name = "radBezSpocznika";
			this.radBezSpocznika.Size = new System.Drawing.Size(50, 42);
			this.radBezSpocznika.TabIndex = 0;
			this.radBezSpocznika.TabStop = true;
			this.radBezSpocznika.UncheckedColor = System.Drawing.SystemColors.Control;
			this.radBezSpocznika.UseVisualStyleBackColor = false;
			this.radBezSpocznika.Click += new System.EventHandler(this.radTypSchodow_Click);
			// 
			// radSpocznik
			// 
			this.radSpocznik.Appearance = System.Windows.Forms.Appearance.Button;
			this.radSpocznik.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.radSpocznik.Image = ((System.Drawing.Image)(resources.GetObject("radSpocznik.Image")));
			this.radSpocznik.Location = new System.Drawing.Point(69, 7);
			this.radSpocznik.Name = "radSpocznik";
			this.radSpocznik.Size = new System.Drawing.Size(50, 42);
			this.radSpocznik.TabIndex = 1;
			this.radSpocznik.UncheckedColor = System.Drawing.SystemColors.Control;
			this.radSpocznik.Click += new System.EventHandler(this.radTypSchodow_Click);
			// 
			// panStopnie
			// 
			this.panStopnie.Controls.Add(this.picStopniePrzedSpocz);
			this.panStopnie.Controls.Add(this.picStopnieZaSpocz);
			this.panStopnie.Controls.Add(this.radStopnieZaZabiegiem);
			this.panStopnie.Controls.Add(this.lblStopniePowyzej_Spocznik);
			this.panStopnie.Controls.Add(this.lblStopniePonizej_Spocznik);
			this.panStopnie.Controls.Add(this.numStopniePrzed);
			this.panStopnie.Controls.Add(this.numStopnieZa);
			this.panStopnie.Location = new System.Drawing.Point(10, 134);
			this.panStopnie.Name = "panStopnie";
			this.panStopnie.Size = new System.Drawing.Size(260, 92);
			this.panStopnie.TabIndex = 117;
			// 
			// picStopniePrzedSpocz
			// 
			this.picStopniePrzedSpocz.Image = ((System.Drawing.Image)(resources.GetObject("picStopniePrzedSpocz.Image")));
			this.picStopniePrzedSpocz.Location = new System.Drawing.Point(34, 3);
			this.picStopniePrzedSpocz.Name = "picStopniePrzedSpocz";
			this.picStopniePrzedSpocz.Size = new System.Drawing.Size(48, 38);
			this.picStopniePrzedSpocz.TabIndex = 109;
			this.picStopniePrzedSpocz.TabStop = false;
			// 
			// picStopnieZaSpocz
			// 
			this.picStopnieZaSpocz.Image = ((System.Drawing.Image)(resources.GetObject("picStopnieZaSpocz.Image")));
			this.picStopnieZaSpocz.Location = new System.Drawing.Point(34, 47);
			this.picStopnieZaSpocz.Name = "picStopnieZaSpocz";
			this.picStopnieZaSpocz.Size = new System.Drawing.Size(48, 38);
			this.picStopnieZaSpocz.TabIndex = 110;
			this.picStopnieZaSpocz.TabStop = false;
			// 
			// radStopnieZaZabiegiem
			// 
			this.radStopnieZaZabiegiem.Appearance = System.Windows.Forms.Appearance.Button;
			this.radStopnieZaZabiegiem.FlatAppearance.BorderSize = 0;
			this.radStopnieZaZabiegiem.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
			this.radStopnieZaZabiegiem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radStopnieZaZabiegiem.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.radStopnieZaZabiegiem.ImageIndex = 1;
			this.radStopnieZaZabiegiem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radStopnieZaZabiegiem.Location = new System.Drawing.Point(169, 103);
			this.radStopnieZaZabiegiem.Name = "radStopnieZaZabiegiem";
			this.radStopnieZaZabiegiem.Size = new System.Drawing.Size(22, 22);
			this.radStopnieZaZabiegiem.TabIndex = 93;
			// 
			// lblStopniePowyzej_Spocznik
			// 
			this.lblStopniePowyzej_Spocznik.AutoSize = true;
			this.lblStopniePowyzej_Spocznik.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblStopniePowyzej_Spocznik.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStopniePowyzej_Spocznik.Location = new System.Drawing.Point(86, 43);
			this.lblStopniePowyzej_Spocznik.Name = "lblStopniePowyzej_Spocznik";
			this.lblStopniePowyzej_Spocznik.Size = new System.Drawing.Size(84, 13);
			this.lblStopniePowyzej_Spocznik.TabIndex = 82;
			this.lblStopniePowyzej_Spocznik.Text = "za spocznikiem";
			this.lblStopniePowyzej_Spocznik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblStopniePonizej_Spocznik
			// 
			this.lblStopniePonizej_Spocznik.AutoSize = true;
			this.lblStopniePonizej_Spocznik.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblStopniePonizej_Spocznik.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStopniePonizej_Spocznik.Location = new System.Drawing.Point(86, -1);
			this.lblStopniePonizej_Spocznik.Name = "lblStopniePonizej_Spocznik";
			this.lblStopniePonizej_Spocznik.Size = new System.Drawing.Size(102, 13);
			this.lblStopniePonizej_Spocznik.TabIndex = 77;
			this.lblStopniePonizej_Spocznik.Text = "przed spocznikiem";
			this.lblStopniePonizej_Spocznik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(10, 110);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(247, 17);
			this.label1.TabIndex = 116;
			this.label1.Text = "Liczba stopni:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.lblRys_L);
			this.panel1.Controls.Add(this.picSpocznik);
			this.panel1.Controls.Add(this.numSzerSpocznika);
			this.panel1.Controls.Add(this.lblSzerSpocznika);
			this.panel1.Location = new System.Drawing.Point(10, 255);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(260, 100);
			this.panel1.TabIndex = 182;
			// 
			// label6
			// 
			this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label6.Location = new System.Drawing.Point(114, 47);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(20, 15);
			this.label6.TabIndex = 177;
			this.label6.Text = "L :";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblRys_L
			// 
			this.lblRys_L.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblRys_L.AutoSize = true;
			this.lblRys_L.BackColor = System.Drawing.Color.Transparent;
			this.lblRys_L.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblRys_L.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblRys_L.Location = new System.Drawing.Point(64, 38);
			this.lblRys_L.Name = "lblRys_L";
			this.lblRys_L.Size = new System.Drawing.Size(14, 15);
			this.lblRys_L.TabIndex = 174;
			this.lblRys_L.Text = "L";
			this.lblRys_L.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// picSpocznik
			// 
			this.picSpocznik.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picSpocznik.Image = ((System.Drawing.Image)(resources.GetObject("picSpocznik.Image")));
			this.picSpocznik.Location = new System.Drawing.Point(34, 3);
			this.picSpocznik.Name = "picSpocznik";
			this.picSpocznik.Size = new System.Drawing.Size(62, 89);
			this.picSpocznik.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picSpocznik.TabIndex = 114;
			this.picSpocznik.TabStop = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(10, 237);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(56, 13);
			this.label3.TabIndex = 181;
			this.label3.Text = "Spocznik:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// frmPropsKonstr_I
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(282, 365);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.panStopnie);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.lblWyborKonfiguracji_I);
			this.Controls.Add(this.panKonfig_I);
			this.Controls.Add(this.chkSpocznik);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmPropsKonstr_I";
			this.Text = "Parametry - Typ I";
			this.Load += new System.EventHandler(this.frmPropsKonstr_I_Load);
			((System.ComponentModel.ISupportInitialize)(this.numSzerSpocznika)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStopnieZa)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStopniePrzed)).EndInit();
			this.panKonfig_I.ResumeLayout(false);
			this.panStopnie.ResumeLayout(false);
			this.panStopnie.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picStopniePrzedSpocz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picStopnieZaSpocz)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSpocznik)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		internal System.Windows.Forms.Label lblSzerSpocznika;
		internal System.Windows.Forms.CheckBox chkSpocznik;
		private System.Windows.Forms.NumericUpDown numSzerSpocznika;
		private System.Windows.Forms.NumericUpDown numStopnieZa;
		private System.Windows.Forms.NumericUpDown numStopniePrzed;
		internal System.Windows.Forms.Label lblWyborKonfiguracji_I;
		internal System.Windows.Forms.Panel panKonfig_I;
		internal System.Windows.Forms.Label lblTypSchodow_I;
		internal dkWinControlsLib.dkColoredRadioButton radBezSpocznika;
		internal dkWinControlsLib.dkColoredRadioButton radSpocznik;
		private System.Windows.Forms.Panel panStopnie;
		private System.Windows.Forms.PictureBox picStopniePrzedSpocz;
		private System.Windows.Forms.PictureBox picStopnieZaSpocz;
		internal System.Windows.Forms.RadioButton radStopnieZaZabiegiem;
		private System.Windows.Forms.Label lblStopniePowyzej_Spocznik;
		private System.Windows.Forms.Label lblStopniePonizej_Spocznik;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		internal System.Windows.Forms.Label label6;
		internal System.Windows.Forms.Label lblRys_L;
		private System.Windows.Forms.PictureBox picSpocznik;
		internal System.Windows.Forms.Label label3;
	}
}
