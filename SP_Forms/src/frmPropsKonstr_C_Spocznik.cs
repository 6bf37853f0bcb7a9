/*
 * Shows and edits one landing (a Spocznik2D in data.Spoczniki) of the Schody2D model: the step
 * counts before and after it, its extra widths on both sides, and the flag that ties those widths
 * together. DoPage picks the landing from data.TypSchodow and the selected tab of the parent
 * frmPropsKonstr_C, fills the controls and swaps the illustrations from the image lists.
 * Step-count edits arrive through ValueChanged while the control has focus, or through Validated
 * when focus leaves; they clamp the new value, keep the landing's total fixed and pass the changed
 * count to the adjoining landing or Zabieg2D. Every edit handler then calls AktualizujPorecze and
 * AktualizujPoliczki on the model and raises Changed, in that order. The form has to be a direct
 * child of frmPropsKonstr_C, because DoPage and the handlers cast Parent to it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using meldeFen;
using GarbeLor;

namespace SP_Forms
{
	/// <summary>
	/// Docked properties panel for one landing of the current stair. It edits step counts before
	/// and after the landing and the extra widths on both sides, and keeps the neighbouring landing
	/// or turn consistent with it. Changed is raised after every edit.
	/// </summary>
	public class frmPropsKonstr_C_Spocznik: System.Windows.Forms.Form, IDockableForm
	{

		#region FIELDS

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Hidden by the designer, yet DoPage still sets it from JednakowaSzerDodatkowa of the
		/// shown landing, and its Click handler writes that flag back to the model.
		/// </summary>
		private System.Windows.Forms.CheckBox chkJednSzerDodatkowa_Spocznik;
		private System.Windows.Forms.Label lblStopniePowyzej_Spocznik;
		private System.Windows.Forms.Label lblStopniePonizej_Spocznik;
		private System.Windows.Forms.Label lblSzerDodZa_Spocznik;
		private System.Windows.Forms.Label lblSzerDodPrzed_Spocznik;
		/// <summary>
		/// Holds the step count after the landing. Minimum stays at the default 0 and Maximum is
		/// 1000000. The handlers read it through an int cast, which drops any fraction.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numStopnieZaSpocz;
		/// <summary>
		/// Counterpart for the step count before the landing, with the same range; editing either
		/// one moves steps between the two sides of the same landing.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numStopniePrzedSpocz;
		/// <summary>
		/// Width before the landing, shown with one decimal place; the handlers store it as a float
		/// in SzerDodatkowaPrzed with no further range check.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numSzerDodPrzedSpocz;
		/// <summary>
		/// Width after the landing, stored as a float in SzerDodatkowaZa in the same way.
		/// </summary>
		private System.Windows.Forms.NumericUpDown numSzerDodZaSpocz;
		private dkLabelWithLine lblLineInfo;
		private System.Windows.Forms.Label lblLiczbaStopniWbiegu;
		private Panel panel1;
		internal Label label6;
		internal Label label5;
		/// <summary>
		/// DoPage gives this label and lblRys_Sb a fixed background colour and a new position on
		/// each load of a landing.
		/// </summary>
		internal Label lblRys_Sa;
		internal Label lblRys_Sb;
		private PictureBox picSpocznik;
		private Label label1;
		private Label label2;
		internal Label label3;
		private Panel panStopnie;
		private PictureBox picStopniePrzedSpocz;
		private PictureBox picStopnieZaSpocz;
		internal RadioButton radStopnieZaZabiegiem;
		private Label label4;
		private Label label7;
		private Label label8;
		/// <summary>
		/// The image lists come in groups per stair type: the _ss lists serve C_SpocznikSpocznik,
		/// _sz serve C_SpocznikZabieg and _zs serve C_ZabiegSpocznik. DoPage takes the Prawo lists
		/// for Prawoskretne and the Lewo lists for Lewoskretne.
		/// </summary>
		internal ImageList imgListStopniePrawo_ss;
		internal ImageList imgListStopnieLewo_ss;
		internal ImageList imgListStopniePrawo_sz;
		internal ImageList imgListStopnieLewo_sz;
		internal ImageList imgListStopniePrawo_zs;
		internal ImageList imgListStopnieLewo_zs;
		/// <summary>
		/// Four pictures: DoPage uses indexes 0 and 2 for the first landing and 1 and 3 for the
		/// second, with the right-hand picture first in each pair.
		/// </summary>
		internal ImageList imgListSpocznik_ss;
		/// <summary>
		/// Two pictures here and in the _zs list: index 0 for Prawoskretne and index 1 for
		/// Lewoskretne.
		/// </summary>
		internal ImageList imgListSpocznik_sz;
        internal ImageList imgListSpocznik_zs;
        #endregion FIELDS

        /// <summary>
        /// components owns the image lists created in InitializeComponent, so disposing it frees
        /// their images together with the form.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			// Components are released only when called through Dispose(), not on the finalizer
			// path where disposing is false.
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPropsKonstr_C_Spocznik));
			this.chkJednSzerDodatkowa_Spocznik = new System.Windows.Forms.CheckBox();
			this.lblStopniePowyzej_Spocznik = new System.Windows.Forms.Label();
			this.lblStopniePonizej_Spocznik = new System.Windows.Forms.Label();
			this.lblSzerDodZa_Spocznik = new System.Windows.Forms.Label();
			this.lblSzerDodPrzed_Spocznik = new System.Windows.Forms.Label();
			this.numStopnieZaSpocz = new System.Windows.Forms.NumericUpDown();
			this.numStopniePrzedSpocz = new System.Windows.Forms.NumericUpDown();
			this.numSzerDodPrzedSpocz = new System.Windows.Forms.NumericUpDown();
			this.numSzerDodZaSpocz = new System.Windows.Forms.NumericUpDown();
			this.lblLineInfo = new meldeFen.dkLabelWithLine();
			this.lblLiczbaStopniWbiegu = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblRys_Sa = new System.Windows.Forms.Label();
			this.lblRys_Sb = new System.Windows.Forms.Label();
			this.picSpocznik = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.panStopnie = new System.Windows.Forms.Panel();
			this.picStopniePrzedSpocz = new System.Windows.Forms.PictureBox();
			this.picStopnieZaSpocz = new System.Windows.Forms.PictureBox();
			this.radStopnieZaZabiegiem = new System.Windows.Forms.RadioButton();
			this.label4 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.imgListStopniePrawo_ss = new System.Windows.Forms.ImageList(this.components);
			this.imgListStopnieLewo_ss = new System.Windows.Forms.ImageList(this.components);
			this.imgListStopniePrawo_sz = new System.Windows.Forms.ImageList(this.components);
			this.imgListStopnieLewo_sz = new System.Windows.Forms.ImageList(this.components);
			this.imgListStopniePrawo_zs = new System.Windows.Forms.ImageList(this.components);
			this.imgListStopnieLewo_zs = new System.Windows.Forms.ImageList(this.components);
			this.imgListSpocznik_ss = new System.Windows.Forms.ImageList(this.components);
			this.imgListSpocznik_sz = new System.Windows.Forms.ImageList(this.components);
			this.imgListSpocznik_zs = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.numStopnieZaSpocz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStopniePrzedSpocz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSzerDodPrzedSpocz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSzerDodZaSpocz)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSpocznik)).BeginInit();
			this.panStopnie.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picStopniePrzedSpocz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picStopnieZaSpocz)).BeginInit();
			this.SuspendLayout();
			// 
			// chkJednSzerDodatkowa_Spocznik
			// 
			this.chkJednSzerDodatkowa_Spocznik.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkJednSzerDodatkowa_Spocznik.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.chkJednSzerDodatkowa_Spocznik.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkJednSzerDodatkowa_Spocznik.Location = new System.Drawing.Point(21, 551);
			this.chkJednSzerDodatkowa_Spocznik.Name = "chkJednSzerDodatkowa_Spocznik";
			this.chkJednSzerDodatkowa_Spocznik.Size = new System.Drawing.Size(237, 45);
			this.chkJednSzerDodatkowa_Spocznik.TabIndex = 84;
			this.chkJednSzerDodatkowa_Spocznik.Text = "Jednakowa szerokość dodatkowa przed / za spocznikiem";
			this.chkJednSzerDodatkowa_Spocznik.Visible = false;
			this.chkJednSzerDodatkowa_Spocznik.Click += new System.EventHandler(this.chkJednSzerDod_Spocznik_C_Click);
			// 
			// lblStopniePowyzej_Spocznik
			// 
			this.lblStopniePowyzej_Spocznik.AutoSize = true;
			this.lblStopniePowyzej_Spocznik.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblStopniePowyzej_Spocznik.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStopniePowyzej_Spocznik.Location = new System.Drawing.Point(25, 454);
			this.lblStopniePowyzej_Spocznik.Name = "lblStopniePowyzej_Spocznik";
			this.lblStopniePowyzej_Spocznik.Size = new System.Drawing.Size(106, 13);
			this.lblStopniePowyzej_Spocznik.TabIndex = 82;
			this.lblStopniePowyzej_Spocznik.Text = "powyżej spocznika:";
			this.lblStopniePowyzej_Spocznik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblStopniePonizej_Spocznik
			// 
			this.lblStopniePonizej_Spocznik.AutoSize = true;
			this.lblStopniePonizej_Spocznik.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblStopniePonizej_Spocznik.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStopniePonizej_Spocznik.Location = new System.Drawing.Point(25, 431);
			this.lblStopniePonizej_Spocznik.Name = "lblStopniePonizej_Spocznik";
			this.lblStopniePonizej_Spocznik.Size = new System.Drawing.Size(102, 13);
			this.lblStopniePonizej_Spocznik.TabIndex = 77;
			this.lblStopniePonizej_Spocznik.Text = "poniżej spocznika:";
			this.lblStopniePonizej_Spocznik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSzerDodZa_Spocznik
			// 
			this.lblSzerDodZa_Spocznik.AutoSize = true;
			this.lblSzerDodZa_Spocznik.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblSzerDodZa_Spocznik.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSzerDodZa_Spocznik.Location = new System.Drawing.Point(18, 502);
			this.lblSzerDodZa_Spocznik.Name = "lblSzerDodZa_Spocznik";
			this.lblSzerDodZa_Spocznik.Size = new System.Drawing.Size(114, 13);
			this.lblSzerDodZa_Spocznik.TabIndex = 80;
			this.lblSzerDodZa_Spocznik.Text = "Szer. za spocznikiem:";
			this.lblSzerDodZa_Spocznik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSzerDodPrzed_Spocznik
			// 
			this.lblSzerDodPrzed_Spocznik.AutoSize = true;
			this.lblSzerDodPrzed_Spocznik.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblSzerDodPrzed_Spocznik.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSzerDodPrzed_Spocznik.Location = new System.Drawing.Point(18, 479);
			this.lblSzerDodPrzed_Spocznik.Name = "lblSzerDodPrzed_Spocznik";
			this.lblSzerDodPrzed_Spocznik.Size = new System.Drawing.Size(132, 13);
			this.lblSzerDodPrzed_Spocznik.TabIndex = 79;
			this.lblSzerDodPrzed_Spocznik.Text = "Szer. przed spocznikiem:";
			this.lblSzerDodPrzed_Spocznik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numStopnieZaSpocz
			// 
			this.numStopnieZaSpocz.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.numStopnieZaSpocz.Location = new System.Drawing.Point(89, 59);
			this.numStopnieZaSpocz.Maximum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.numStopnieZaSpocz.Name = "numStopnieZaSpocz";
			this.numStopnieZaSpocz.Size = new System.Drawing.Size(75, 22);
			this.numStopnieZaSpocz.TabIndex = 1;
			this.numStopnieZaSpocz.ValueChanged += new System.EventHandler(this.numStopnieZaSpocz_C_ValueChanged);
			this.numStopnieZaSpocz.Validated += new System.EventHandler(this.numStopnieZaSpocz_C_Validated);
			// 
			// numStopniePrzedSpocz
			// 
			this.numStopniePrzedSpocz.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.numStopniePrzedSpocz.Location = new System.Drawing.Point(89, 15);
			this.numStopniePrzedSpocz.Maximum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.numStopniePrzedSpocz.Name = "numStopniePrzedSpocz";
			this.numStopniePrzedSpocz.Size = new System.Drawing.Size(75, 22);
			this.numStopniePrzedSpocz.TabIndex = 0;
			this.numStopniePrzedSpocz.ValueChanged += new System.EventHandler(this.numStopniePrzedSpocz_ValueChanged);
			this.numStopniePrzedSpocz.Validated += new System.EventHandler(this.numStopniePrzedSpocz_Validated);
			// 
			// numSzerDodPrzedSpocz
			// 
			this.numSzerDodPrzedSpocz.DecimalPlaces = 1;
			this.numSzerDodPrzedSpocz.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.numSzerDodPrzedSpocz.Location = new System.Drawing.Point(145, 23);
			this.numSzerDodPrzedSpocz.Maximum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.numSzerDodPrzedSpocz.Name = "numSzerDodPrzedSpocz";
			this.numSzerDodPrzedSpocz.Size = new System.Drawing.Size(74, 22);
			this.numSzerDodPrzedSpocz.TabIndex = 2;
			this.numSzerDodPrzedSpocz.ValueChanged += new System.EventHandler(this.numSzerDodPrzedSpocz_ValueChanged);
			this.numSzerDodPrzedSpocz.Validated += new System.EventHandler(this.numSzerDodPrzedSpocz_Validated);
			// 
			// numSzerDodZaSpocz
			// 
			this.numSzerDodZaSpocz.DecimalPlaces = 1;
			this.numSzerDodZaSpocz.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.numSzerDodZaSpocz.Location = new System.Drawing.Point(145, 78);
			this.numSzerDodZaSpocz.Maximum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.numSzerDodZaSpocz.Name = "numSzerDodZaSpocz";
			this.numSzerDodZaSpocz.Size = new System.Drawing.Size(74, 22);
			this.numSzerDodZaSpocz.TabIndex = 3;
			this.numSzerDodZaSpocz.ValueChanged += new System.EventHandler(this.numSzerDodZaSpocz_ValueChanged);
			this.numSzerDodZaSpocz.Validated += new System.EventHandler(this.numSzerDodZaSpocz_Validated);
			// 
			// lblLineInfo
			// 
			this.lblLineInfo.Bevel = true;
			this.lblLineInfo.BevelColor = System.Drawing.Color.White;
			this.lblLineInfo.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblLineInfo.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.lblLineInfo.LineColor = System.Drawing.Color.DarkGray;
			this.lblLineInfo.Location = new System.Drawing.Point(11, 537);
			this.lblLineInfo.Name = "lblLineInfo";
			this.lblLineInfo.Size = new System.Drawing.Size(247, 20);
			this.lblLineInfo.TabIndex = 91;
			this.lblLineInfo.Text = "Opcje";
			this.lblLineInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLineInfo.Visible = false;
			// 
			// lblLiczbaStopniWbiegu
			// 
			this.lblLiczbaStopniWbiegu.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblLiczbaStopniWbiegu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblLiczbaStopniWbiegu.Location = new System.Drawing.Point(18, 404);
			this.lblLiczbaStopniWbiegu.Name = "lblLiczbaStopniWbiegu";
			this.lblLiczbaStopniWbiegu.Size = new System.Drawing.Size(247, 19);
			this.lblLiczbaStopniWbiegu.TabIndex = 83;
			this.lblLiczbaStopniWbiegu.Text = "Liczba stopni";
			this.lblLiczbaStopniWbiegu.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.lblRys_Sa);
			this.panel1.Controls.Add(this.lblRys_Sb);
			this.panel1.Controls.Add(this.picSpocznik);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.numSzerDodPrzedSpocz);
			this.panel1.Controls.Add(this.numSzerDodZaSpocz);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Location = new System.Drawing.Point(21, 150);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(251, 112);
			this.panel1.TabIndex = 184;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label6.Location = new System.Drawing.Point(113, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(28, 15);
			this.label6.TabIndex = 177;
			this.label6.Text = "Sa :";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label5.Location = new System.Drawing.Point(113, 79);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(28, 15);
			this.label5.TabIndex = 176;
			this.label5.Text = "Sb :";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblRys_Sa
			// 
			this.lblRys_Sa.AutoSize = true;
			this.lblRys_Sa.BackColor = System.Drawing.Color.Transparent;
			this.lblRys_Sa.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblRys_Sa.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblRys_Sa.Location = new System.Drawing.Point(70, 65);
			this.lblRys_Sa.Name = "lblRys_Sa";
			this.lblRys_Sa.Size = new System.Drawing.Size(22, 15);
			this.lblRys_Sa.TabIndex = 175;
			this.lblRys_Sa.Text = "Sa";
			this.lblRys_Sa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblRys_Sb
			// 
			this.lblRys_Sb.AutoSize = true;
			this.lblRys_Sb.BackColor = System.Drawing.Color.Transparent;
			this.lblRys_Sb.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblRys_Sb.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblRys_Sb.Location = new System.Drawing.Point(32, 24);
			this.lblRys_Sb.Name = "lblRys_Sb";
			this.lblRys_Sb.Size = new System.Drawing.Size(22, 15);
			this.lblRys_Sb.TabIndex = 174;
			this.lblRys_Sb.Text = "Sb";
			this.lblRys_Sb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// picSpocznik
			// 
			this.picSpocznik.Image = ((System.Drawing.Image)(resources.GetObject("picSpocznik.Image")));
			this.picSpocznik.Location = new System.Drawing.Point(6, 6);
			this.picSpocznik.Name = "picSpocznik";
			this.picSpocznik.Size = new System.Drawing.Size(94, 94);
			this.picSpocznik.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picSpocznik.TabIndex = 114;
			this.picSpocznik.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(113, 3);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(129, 13);
			this.label1.TabIndex = 79;
			this.label1.Text = "Szer. przed spocznikiem";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(113, 58);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(111, 13);
			this.label2.TabIndex = 80;
			this.label2.Text = "Szer. za spocznikiem";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(12, 128);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(247, 17);
			this.label3.TabIndex = 183;
			this.label3.Text = "Spocznik:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// panStopnie
			// 
			this.panStopnie.Controls.Add(this.picStopniePrzedSpocz);
			this.panStopnie.Controls.Add(this.picStopnieZaSpocz);
			this.panStopnie.Controls.Add(this.radStopnieZaZabiegiem);
			this.panStopnie.Controls.Add(this.label4);
			this.panStopnie.Controls.Add(this.label7);
			this.panStopnie.Controls.Add(this.numStopniePrzedSpocz);
			this.panStopnie.Controls.Add(this.numStopnieZaSpocz);
			this.panStopnie.Location = new System.Drawing.Point(12, 33);
			this.panStopnie.Name = "panStopnie";
			this.panStopnie.Size = new System.Drawing.Size(260, 92);
			this.panStopnie.TabIndex = 182;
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
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point(86, 43);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(84, 13);
			this.label4.TabIndex = 82;
			this.label4.Text = "za spocznikiem";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label7.Location = new System.Drawing.Point(86, -1);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(102, 13);
			this.label7.TabIndex = 77;
			this.label7.Text = "przed spocznikiem";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label8.Location = new System.Drawing.Point(12, 9);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(247, 17);
			this.label8.TabIndex = 181;
			this.label8.Text = "Liczba stopni:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// imgListStopniePrawo_ss
			// 
			this.imgListStopniePrawo_ss.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListStopniePrawo_ss.ImageStream")));
			this.imgListStopniePrawo_ss.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListStopniePrawo_ss.Images.SetKeyName(0, "CPspospo_PrzedSpocz1.PNG");
			this.imgListStopniePrawo_ss.Images.SetKeyName(1, "CPspospo_ZaSpocz1.PNG");
			this.imgListStopniePrawo_ss.Images.SetKeyName(2, "CPspospo_ZaSpocz2.PNG");
			// 
			// imgListStopnieLewo_ss
			// 
			this.imgListStopnieLewo_ss.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListStopnieLewo_ss.ImageStream")));
			this.imgListStopnieLewo_ss.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListStopnieLewo_ss.Images.SetKeyName(0, "CLspospo_PrzedSpocz1.png");
			this.imgListStopnieLewo_ss.Images.SetKeyName(1, "CLspospo_ZaSpocz1.PNG");
			this.imgListStopnieLewo_ss.Images.SetKeyName(2, "CLspospo_ZaSpocz2.PNG");
			// 
			// imgListStopniePrawo_sz
			// 
			this.imgListStopniePrawo_sz.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListStopniePrawo_sz.ImageStream")));
			this.imgListStopniePrawo_sz.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListStopniePrawo_sz.Images.SetKeyName(0, "CPspozab_PrzedSpocz.PNG");
			this.imgListStopniePrawo_sz.Images.SetKeyName(1, "CPspozab_ZaSpocz.PNG");
			// 
			// imgListStopnieLewo_sz
			// 
			this.imgListStopnieLewo_sz.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListStopnieLewo_sz.ImageStream")));
			this.imgListStopnieLewo_sz.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListStopnieLewo_sz.Images.SetKeyName(0, "CLspozab_PrzedSpocz.PNG");
			this.imgListStopnieLewo_sz.Images.SetKeyName(1, "CLspozab_ZaSpocz.png");
			// 
			// imgListStopniePrawo_zs
			// 
			this.imgListStopniePrawo_zs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListStopniePrawo_zs.ImageStream")));
			this.imgListStopniePrawo_zs.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListStopniePrawo_zs.Images.SetKeyName(0, "CPzabspo_ZaZab.PNG");
			this.imgListStopniePrawo_zs.Images.SetKeyName(1, "CPzabspo_ZaSpocz.PNG");
			// 
			// imgListStopnieLewo_zs
			// 
			this.imgListStopnieLewo_zs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListStopnieLewo_zs.ImageStream")));
			this.imgListStopnieLewo_zs.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListStopnieLewo_zs.Images.SetKeyName(0, "CLzabspo_ZaZab.PNG");
			this.imgListStopnieLewo_zs.Images.SetKeyName(1, "CLzabspo_ZaSpocz.PNG");
			// 
			// imgListSpocznik_ss
			// 
			this.imgListSpocznik_ss.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListSpocznik_ss.ImageStream")));
			this.imgListSpocznik_ss.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListSpocznik_ss.Images.SetKeyName(0, "CP_Spocz1.PNG");
			this.imgListSpocznik_ss.Images.SetKeyName(1, "CP_Spocz2.PNG");
			this.imgListSpocznik_ss.Images.SetKeyName(2, "CL_Spocz1.PNG");
			this.imgListSpocznik_ss.Images.SetKeyName(3, "CL_Spocz2.PNG");
			// 
			// imgListSpocznik_sz
			// 
			this.imgListSpocznik_sz.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListSpocznik_sz.ImageStream")));
			this.imgListSpocznik_sz.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListSpocznik_sz.Images.SetKeyName(0, "CP_Spocz1.PNG");
			this.imgListSpocznik_sz.Images.SetKeyName(1, "CL_Spocz1.PNG");
			// 
			// imgListSpocznik_zs
			// 
			this.imgListSpocznik_zs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListSpocznik_zs.ImageStream")));
			this.imgListSpocznik_zs.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListSpocznik_zs.Images.SetKeyName(0, "CP_Spocz2.PNG");
			this.imgListSpocznik_zs.Images.SetKeyName(1, "CL_Spocz2.PNG");
			// 
			// frmPropsKonstr_C_Spocznik
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(282, 277);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.panStopnie);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.lblLineInfo);
			this.Controls.Add(this.chkJednSzerDodatkowa_Spocznik);
			this.Controls.Add(this.lblLiczbaStopniWbiegu);
			this.Controls.Add(this.lblStopniePowyzej_Spocznik);
			this.Controls.Add(this.lblStopniePonizej_Spocznik);
			this.Controls.Add(this.lblSzerDodZa_Spocznik);
			this.Controls.Add(this.lblSzerDodPrzed_Spocznik);
			this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmPropsKonstr_C_Spocznik";
			this.Text = "frmBasicProps";
			this.Load += new System.EventHandler(this.frmPropsKonstr_C_Spocznik_Load);
			((System.ComponentModel.ISupportInitialize)(this.numStopnieZaSpocz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStopniePrzedSpocz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSzerDodPrzedSpocz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSzerDodZaSpocz)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSpocznik)).EndInit();
			this.panStopnie.ResumeLayout(false);
			this.panStopnie.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picStopniePrzedSpocz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picStopnieZaSpocz)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

        }
        #endregion
        #region PROPERTIES

        /// <summary>
        /// The model that DoPage reads and every handler writes; SetData replaces it and GetData
        /// returns it. The handlers change its landings and turns in place through the casts below.
        /// </summary>
        private Schody2D data;
		private Size myDefaultSize;
		private string myDefaultName = "Opis";		
		/// <summary>
		/// Last step count accepted by the reject-and-revert handlers. A single field is shared by
		/// both step-count controls, so it holds whichever of them was accepted last.
		/// </summary>
		private decimal BackupValue;

		/// <summary>
		/// Forms that SetData passes the model on to. Each entry is cast to IDockableForm there,
		/// and an entry that fails the cast throws inside the swallowed try.
		/// </summary>
		private System.Collections.Generic.List<System.Windows.Forms.Form> liDockedForms = new System.Collections.Generic.List<System.Windows.Forms.Form>();
        private System.Collections.Generic.List<Size> liDockedFormsDefSizes = new System.Collections.Generic.List<Size>(); 

        #endregion PROPERTIES


        /// <summary>
        /// Only stores the model; the controls keep their designer values until the host calls
        /// DoPage.
        /// </summary>
        public frmPropsKonstr_C_Spocznik(Schody2D myData)
		{
			InitializeComponent();
			// 
			// Podstawowe parametry schodow.
			//
			this.data = myData;
			// Captured right after InitializeComponent, so GetDefaultSize reports the designer
			// size rather than any later docked size.
			myDefaultSize = this.Size;
        }
        /// <summary>
        /// Wired to Load by InitializeComponent and left empty, so showing the form does not load
        /// anything from the model by itself.
        /// </summary>
        private void frmPropsKonstr_C_Spocznik_Load(object sender, EventArgs e)
        {
           

        }

        #region METHODS


        /// <summary>
        /// Loads the selected landing's values and illustrations into the controls. The host calls
        /// it through IDockableForm when the page is shown.
        /// </summary>
        private void DoPage()
		{
			// Spoczniki index by stair type and tab: ss1ramie uses 0 or 1, sz1ramie uses 2 (tab 0
			// only), zs1ramie uses 3 (tab 1 only). In any other combination no control is
			// refreshed and the old values stay.
			switch(data.TypSchodow)
			{
				case enTypSchodow.C_SpocznikSpocznik:
					// This cast requires the panel to be parented directly by frmPropsKonstr_C;
					// any other parent throws. Tab 0 edits the first landing and tab 1 the second.
					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 0)  // Spocznik C
					{
						// Parametryi spoczniak
						this.numStopniePrzedSpocz.Value = ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniPrzed;
						// NumericUpDown throws if Value falls outside Minimum..Maximum, so the
						// model counts and widths must lie within 0..1000000.
						this.numStopnieZaSpocz.Value = ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniZa;						
						// The float width is converted to decimal. The control shows it with one
						// decimal place.
						this.numSzerDodZaSpocz.Value = (decimal) ((Spocznik2D)data.Spoczniki[0]).SzerDodatkowaZa;
						this.numSzerDodPrzedSpocz.Value = (decimal) ((Spocznik2D)data.Spoczniki[0]).SzerDodatkowaPrzed;
						// Setting Checked here does not raise Click, so loading a landing leaves
						// its width flag and widths unchanged.
						this.chkJednSzerDodatkowa_Spocznik.Checked = ((Spocznik2D)data.Spoczniki[0]).JednakowaSzerDodatkowa;
						// Zmiana koloru w rysunkowu w panelu Parametry
						this.lblRys_Sa.BackColor = Color.FromArgb(255,204,153);
						// Both labels get the same colour in every branch, so the colour does not
						// distinguish the landings.
						this.lblRys_Sb.BackColor = Color.FromArgb(255,204,153);
						// Grafika
						switch(data.KierunekBiegu)
						{
							// A KierunekBiegu value other than these two keeps the previous
							// pictures and label positions, although the numbers above have
							// already been replaced.
							case enKierunekBiegu.Prawoskretne :
								this.picStopniePrzedSpocz.Image = imgListStopniePrawo_ss.Images[0];
								this.picStopnieZaSpocz.Image = imgListStopniePrawo_ss.Images[1];
								this.picSpocznik.Image = imgListSpocznik_ss.Images[0];
								// The Sa and Sb labels sit on top of picSpocznik, so their
								// positions must match the image chosen just above. The left-hand
								// images are mirrored, which is why the x positions swap between
								// the cases.
								this.lblRys_Sa.Location = new Point(20, 65);
								this.lblRys_Sb.Location = new Point(58, 24);
								break;
							case enKierunekBiegu.Lewoskretne :
								this.picStopniePrzedSpocz.Image = imgListStopnieLewo_ss.Images[0];
								this.picStopnieZaSpocz.Image = imgListStopnieLewo_ss.Images[1];
								this.picSpocznik.Image = imgListSpocznik_ss.Images[2];
								this.lblRys_Sa.Location = new Point(64, 65);
								this.lblRys_Sb.Location = new Point(26, 24);
								break;
						}						
					}
					else if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 1)  // Spocznik Z
					{
						// Parametryi spoczniak
						this.numStopniePrzedSpocz.Value = ((Spocznik2D)data.Spoczniki[1]).LiczbaStopniPrzed;
						this.numStopnieZaSpocz.Value = ((Spocznik2D)data.Spoczniki[1]).LiczbaStopniZa;						
						this.numSzerDodZaSpocz.Value = (decimal) ((Spocznik2D)data.Spoczniki[1]).SzerDodatkowaZa;
						this.numSzerDodPrzedSpocz.Value = (decimal) ((Spocznik2D)data.Spoczniki[1]).SzerDodatkowaPrzed;
						this.chkJednSzerDodatkowa_Spocznik.Checked = ((Spocznik2D)data.Spoczniki[1]).JednakowaSzerDodatkowa;
						// Zmiana koloru w rysunkowu w panelu Parametry
						this.lblRys_Sa.BackColor = Color.FromArgb(255,204,153);
						this.lblRys_Sb.BackColor = Color.FromArgb(255,204,153);
						// Grafika
						switch(data.KierunekBiegu)
						{
							case enKierunekBiegu.Prawoskretne :
								// The second landing reuses the image at index 1 for its steps
								// before. It is the same picture the first landing shows for its
								// steps after, matching the shared count.
								this.picStopniePrzedSpocz.Image = imgListStopniePrawo_ss.Images[1];
								// Index 2 of the step lists is used only here, for the steps after
								// the second landing.
								this.picStopnieZaSpocz.Image = imgListStopniePrawo_ss.Images[2];
								this.picSpocznik.Image = imgListSpocznik_ss.Images[1];
								// On the second landing Sa and Sb trade places compared with the
								// first, following the image at index 1.
								this.lblRys_Sb.Location = new Point(64, 65);
								this.lblRys_Sa.Location = new Point(26, 24);
								break;
							case enKierunekBiegu.Lewoskretne :
								this.picStopniePrzedSpocz.Image = imgListStopnieLewo_ss.Images[1];
								this.picStopnieZaSpocz.Image = imgListStopnieLewo_ss.Images[2];
								this.picSpocznik.Image = imgListSpocznik_ss.Images[3];
								this.lblRys_Sb.Location = new Point(20, 65);
								this.lblRys_Sa.Location = new Point(58, 24);
								break;
						}						
					}
					break;
				case enTypSchodow.C_SpocznikZabieg:
					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 0)  
					{
						// Parametryi spoczniak
						this.numStopniePrzedSpocz.Value = ((Spocznik2D)data.Spoczniki[2]).LiczbaStopniPrzed;
						this.numStopnieZaSpocz.Value = ((Spocznik2D)data.Spoczniki[2]).LiczbaStopniZa;						
						this.numSzerDodZaSpocz.Value = (decimal) ((Spocznik2D)data.Spoczniki[2]).SzerDodatkowaZa;
						this.numSzerDodPrzedSpocz.Value = (decimal) ((Spocznik2D)data.Spoczniki[2]).SzerDodatkowaPrzed;
						this.chkJednSzerDodatkowa_Spocznik.Checked = ((Spocznik2D)data.Spoczniki[2]).JednakowaSzerDodatkowa;
						// Zmiana koloru w rysunkowu w panelu Parametry
						this.lblRys_Sa.BackColor = Color.FromArgb(255,204,153);
						this.lblRys_Sb.BackColor = Color.FromArgb(255,204,153);
						// Grafika
						switch(data.KierunekBiegu)
						{
							// The right-hand _sz pictures keep the same label positions that the
							// first landing of C_SpocznikSpocznik uses.
							case enKierunekBiegu.Prawoskretne :
								this.picStopniePrzedSpocz.Image = imgListStopniePrawo_sz.Images[0];
								this.picStopnieZaSpocz.Image = imgListStopniePrawo_sz.Images[1];
								this.picSpocznik.Image = imgListSpocznik_sz.Images[0];
								this.lblRys_Sa.Location = new Point(20, 65);
								this.lblRys_Sb.Location = new Point(58, 24);
								break;
							case enKierunekBiegu.Lewoskretne :
								this.picStopniePrzedSpocz.Image = imgListStopnieLewo_sz.Images[0];
								this.picStopnieZaSpocz.Image = imgListStopnieLewo_sz.Images[1];
								this.picSpocznik.Image = imgListSpocznik_sz.Images[1];
								this.lblRys_Sa.Location = new Point(64, 65);
								this.lblRys_Sb.Location = new Point(26, 24);
								break;
						}						
					}
					break;
				case enTypSchodow.C_ZabiegSpocznik:
					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 1)  // Spocznik Z
					{
						// Parametryi spoczniak
						this.numStopniePrzedSpocz.Value = ((Spocznik2D)data.Spoczniki[3]).LiczbaStopniPrzed;
						this.numStopnieZaSpocz.Value = ((Spocznik2D)data.Spoczniki[3]).LiczbaStopniZa;
						this.numSzerDodZaSpocz.Value = (decimal) ((Spocznik2D)data.Spoczniki[3]).SzerDodatkowaZa;
						this.numSzerDodPrzedSpocz.Value = (decimal) ((Spocznik2D)data.Spoczniki[3]).SzerDodatkowaPrzed;
						this.chkJednSzerDodatkowa_Spocznik.Checked = ((Spocznik2D)data.Spoczniki[3]).JednakowaSzerDodatkowa;
						// Zmiana koloru w rysunkowu w panelu Parametry
						this.lblRys_Sa.BackColor = Color.FromArgb(255,204,153);
						this.lblRys_Sb.BackColor = Color.FromArgb(255,204,153);
						// Grafika
						switch(data.KierunekBiegu)
						{
							// Sb and Sa take the positions used for the second landing of
							// C_SpocznikSpocznik, since this landing likewise comes after the
							// first change of direction.
							case enKierunekBiegu.Prawoskretne :
								this.picStopniePrzedSpocz.Image = imgListStopniePrawo_zs.Images[0];
								this.picStopnieZaSpocz.Image = imgListStopniePrawo_zs.Images[1];
								this.picSpocznik.Image = imgListSpocznik_zs.Images[0];
								this.lblRys_Sb.Location = new Point(64, 65);
								this.lblRys_Sa.Location = new Point(26, 24);
								break;
							case enKierunekBiegu.Lewoskretne :
								this.picStopniePrzedSpocz.Image = imgListStopnieLewo_zs.Images[0];
								this.picStopnieZaSpocz.Image = imgListStopnieLewo_zs.Images[1];
								this.picSpocznik.Image = imgListSpocznik_zs.Images[1];
								this.lblRys_Sb.Location = new Point(20, 65);
								this.lblRys_Sa.Location = new Point(58, 24);
								break;
						}						
					}
					break;
				default:
					break;
			}
		}    

		/// <summary>
		/// Part of the IDockableForm contract; the host uses it to size the panel when docking it.
		/// </summary>
		public Size GetDefaultSize()
		{
			return this.myDefaultSize;
		}
		/// <summary>
		/// Part of IDockableForm alongside GetDefaultSize; it returns myDefaultName, which is set
		/// only by its field initializer.
		/// </summary>
		public string GetDefaultName()
		{
			return this.myDefaultName;
		}

		/// <summary>
		/// The interface entry forwards to the private method so the refresh logic lives in one
		/// place.
		/// </summary>
		void IDockableForm.DoPage()
		{
			this.DoPage();
		}

		#endregion METHODS

		#region EventHandling

		/// <summary>
		/// OnChanged raises this at the end of every edit handler, after the model has been updated
		/// and rebuilt. The event args are those of the control event that started the edit.
		/// </summary>
		public event EventHandler Changed;
		/// <summary>
		/// Returns the model reference this panel is editing, as set by the constructor or by
		/// SetData.
		/// </summary>
		public Schody2D GetData()
		{
			return this.data;
		}
		/// <summary>
		/// Replacing the model does not refresh the controls. The host has to call DoPage to show
		/// the new landing's values.
		/// </summary>
		public void SetData(Schody2D value)
		{
			this.data = value;
			// Each docked form gets the same model. An exception from one is swallowed so the rest
			// still get the data, and that form keeps its old data.
			foreach (Form form in this.liDockedForms) { try { ((IDockableForm) form).SetData(value); } catch { } }
		}

		/// <summary>
		/// The null check lets the form raise Changed before any listener has subscribed.
		/// </summary>
		protected virtual void OnChanged(EventArgs e) 
		{
			if (Changed != null) 
			{
				// The sender passed on is this form, not the control that was edited.
				Changed(this, e);
			}
		}
		/// <summary>
		/// This variant rejects an out-of-range value instead of clamping it: the control is reset
		/// to BackupValue and the model is left untouched. AktualizujPorecze, AktualizujPoliczki
		/// and OnChanged run in either case.
		/// </summary>
		private void numStopnieZaSpocz_C_Validated_v1(object sender, System.EventArgs e)
		{
			switch (this.data.TypSchodow)
			{
				case enTypSchodow.C_SpocznikSpocznik:
					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 0)	 // Spocznik C'
					{
						// The landing's total before the edit; an accepted value only moves steps
						// between Przed and Za within this total.
						int LaczLiczbaStopni = ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniPrzed + ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniZa ;
						// Accepts values from 1 to total−1. For example, with landing 0 at Przed 5
						// and Za 3 and data.LiczbaStopni 20, entering 6 gives Za 6 and Przed 2,
						// then landing 1 Przed 6 and landing 1 Za 20 − 2 − 6 = 12.
						if((int) this.numStopnieZaSpocz.Value <= LaczLiczbaStopni - 1 && (int) this.numStopnieZaSpocz.Value >=1)
						{
							((Spocznik2D)data.Spoczniki[0]).LiczbaStopniZa = (int) this.numStopnieZaSpocz.Value;
							((Spocznik2D)data.Spoczniki[0]).LiczbaStopniPrzed = LaczLiczbaStopni - (int) this.numStopnieZaSpocz.Value;
							((Spocznik2D)data.Spoczniki[1]).LiczbaStopniPrzed = ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniZa;
							((Spocznik2D)data.Spoczniki[1]).LiczbaStopniZa = data.LiczbaStopni - ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniPrzed 
																											   - ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniZa;
							BackupValue = this.numStopnieZaSpocz.Value;
						}
						else
						{
							// The revert writes Value back, which also raises ValueChanged; the
							// model keeps the counts from the last accepted edit.
							this.numStopnieZaSpocz.Value = BackupValue;
						}
					}
					else if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 1)	 // Spocznik Z'
					{
						int LaczLiczbaStopni = ((Spocznik2D)data.Spoczniki[1]).LiczbaStopniPrzed + ((Spocznik2D)data.Spoczniki[1]).LiczbaStopniZa ;
						// After acceptance, landing 0's Przed becomes data.LiczbaStopni minus
						// landing 1's new Przed and Za. With 15 steps and landing 1 at Przed 4 and
						// Za 6, entering Za 7 gives landing 1 Przed 3, landing 0 Za 3 and landing
						// 0 Przed 15 − 3 − 7 = 5.
						if((int) this.numStopnieZaSpocz.Value <= LaczLiczbaStopni - 1 && (int) this.numStopnieZaSpocz.Value >=1)
						{
							((Spocznik2D)data.Spoczniki[1]).LiczbaStopniZa = (int) this.numStopnieZaSpocz.Value;
							((Spocznik2D)data.Spoczniki[1]).LiczbaStopniPrzed = LaczLiczbaStopni - (int) this.numStopnieZaSpocz.Value;
							((Spocznik2D)data.Spoczniki[0]).LiczbaStopniZa = ((Spocznik2D)data.Spoczniki[1]).LiczbaStopniPrzed;
							((Spocznik2D)data.Spoczniki[0]).LiczbaStopniPrzed = data.LiczbaStopni - ((Spocznik2D)data.Spoczniki[1]).LiczbaStopniPrzed 
																										- ((Spocznik2D)data.Spoczniki[1]).LiczbaStopniZa;
							BackupValue = this.numStopnieZaSpocz.Value;
						}
						else
						{
							this.numStopnieZaSpocz.Value = BackupValue;
						}
					}
					break;
				case enTypSchodow.C_SpocznikZabieg:
					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 0)	 // Spocznik C''
					{
						int LaczLiczbaStopni = ((Spocznik2D)data.Spoczniki[2]).LiczbaStopniPrzed + ((Spocznik2D)data.Spoczniki[2]).LiczbaStopniZa ;
						// No lower bound is tested here, so 0 is accepted and the whole total
						// moves to Przed; the control's Minimum of 0 keeps out negatives.
						if((int) this.numStopnieZaSpocz.Value <= LaczLiczbaStopni - 1)
						{
							((Spocznik2D)data.Spoczniki[2]).LiczbaStopniZa = (int) this.numStopnieZaSpocz.Value;
							((Spocznik2D)data.Spoczniki[2]).LiczbaStopniPrzed = LaczLiczbaStopni - (int) this.numStopnieZaSpocz.Value;
							((Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed = ((Spocznik2D)data.Spoczniki[2]).LiczbaStopniZa;
							BackupValue = this.numStopnieZaSpocz.Value;
						}
						else
						{
							this.numStopnieZaSpocz.Value = BackupValue;
						}
				   }
					break;
				case enTypSchodow.C_ZabiegSpocznik:
					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 1)	 // Spocznik Z''
					{
						int LaczLiczbaStopni = ((Spocznik2D)data.Spoczniki[3]).LiczbaStopniPrzed + ((Spocznik2D)data.Spoczniki[3]).LiczbaStopniZa ;
						// On acceptance, the preceding Zabieg2D's Za takes the new Przed. For
						// example, a total of 9 with Za entered as 4 gives Przed 5 and
						// Zabiegi[1].LiczbaStopniZa 5.
						if((int) this.numStopnieZaSpocz.Value <= LaczLiczbaStopni - 1 && (int) this.numStopnieZaSpocz.Value >=1)
						{
							((Spocznik2D)data.Spoczniki[3]).LiczbaStopniZa = (int) this.numStopnieZaSpocz.Value;
							((Spocznik2D)data.Spoczniki[3]).LiczbaStopniPrzed = LaczLiczbaStopni - (int) this.numStopnieZaSpocz.Value;
							((Zabieg2D)data.Zabiegi[1]).LiczbaStopniZa = ((Spocznik2D)data.Spoczniki[3]).LiczbaStopniPrzed;
							BackupValue = this.numStopnieZaSpocz.Value;
						}
						else
						{
							this.numStopnieZaSpocz.Value = BackupValue;
						}
				   }
					break;
				default:
					break;
			}
			this.data.AktualizujPorecze();
			this.data.AktualizujPoliczki();
			this.OnChanged(e);
		}
		/// <summary>
		/// Clamping variant: out-of-range input is pulled to the nearest allowed count instead of
		/// being rejected, and both linked counts are rewritten.
		/// </summary>
		private void numStopnieZaSpocz_C_Validated(object sender, System.EventArgs e)
		{
			switch (this.data.TypSchodow)
			{
				// Both landings are fetched first because either tab writes into both of them.
				case enTypSchodow.C_SpocznikSpocznik:
					int LiczbaStopniWbiegu = ((Bieg2D)data.Biegi[0]).LiczbaStopni;
					Spocznik2D SpoczPrzed = (Spocznik2D)data.Spoczniki[0];
					Spocznik2D SpoczPo = (Spocznik2D)data.Spoczniki[1];
					// The int cast drops any fraction of the decimal Value before clamping.
					int NewValue = (int) this.numStopnieZaSpocz.Value;
					// Values under 1 are raised to 1 before the upper clamp is applied below.
					NewValue = NewValue >= 1?NewValue:1;

					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 0)	 // Spocznik C'
					{
						int LaczLiczbaStopni = SpoczPrzed.LiczbaStopniPrzed + SpoczPrzed.LiczbaStopniZa ;
						// The upper clamp runs after the lower one, so it wins when the landing's
						// total is below 2. For example, with Przed 5 and Za 3 the total is 8:
						// entering 10 stores Za 7 and Przed 1, and entering 0 stores Za 1 and
						// Przed 7.
						NewValue = NewValue < (LaczLiczbaStopni - 1 )? NewValue:(LaczLiczbaStopni - 1);
						SpoczPrzed.LiczbaStopniZa = NewValue;
						// Przed is derived from the total, never read from its own control, so
						// Przed + Za stays equal to the value it had on entry.
						SpoczPrzed.LiczbaStopniPrzed = LaczLiczbaStopni - SpoczPrzed.LiczbaStopniZa;
						// The steps after landing 0 are the same steps that come before landing 1,
						// so both counts must be kept equal here.
						SpoczPo.LiczbaStopniPrzed = SpoczPrzed.LiczbaStopniZa;
					}
					else if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 1)	 // Spocznik Z'
					{
						// This is landing 1's total before the edit. Landing 0's Przed is not
						// recomputed in this branch, so landing 0's own total can change with this
						// edit.
						int LaczLiczbaStopni = SpoczPo.LiczbaStopniPrzed + SpoczPo.LiczbaStopniZa ;
						// For example, with landing 1 at Przed 4 and Za 6, entering 12 is clamped
						// to 9, which stores Za 9, Przed 1 and landing 0 Za 1.
						NewValue = NewValue < (LaczLiczbaStopni -1 )? NewValue:(LaczLiczbaStopni - 1);
						SpoczPo.LiczbaStopniZa = NewValue;
						SpoczPo.LiczbaStopniPrzed = LaczLiczbaStopni - SpoczPo.LiczbaStopniZa;
						// This mirrors the first tab: landing 1's steps before are landing 0's
						// steps after.
						SpoczPrzed.LiczbaStopniZa = SpoczPo.LiczbaStopniPrzed;
					}
					break;
				case enTypSchodow.C_SpocznikZabieg:
					// The locals declared in the first case share the scope of the whole switch
					// block, so this case assigns them again instead of declaring new ones.
					LiczbaStopniWbiegu = ((Bieg2D)data.Biegi[0]).LiczbaStopni;
					SpoczPrzed = (Spocznik2D)data.Spoczniki[2];
					Zabieg2D ZabiegTemp = (Zabieg2D)data.Zabiegi[0];
					NewValue = (int) this.numStopnieZaSpocz.Value;
					// On this stair type the lower bound is 0, so all steps may sit before the
					// landing. The upper clamp still leaves at least 1 step for Przed.
					NewValue = NewValue >= 0?NewValue:0;

					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 0)	 // Spocznik C''
					{
						int LaczLiczbaStopni = SpoczPrzed.LiczbaStopniPrzed + SpoczPrzed.LiczbaStopniZa ;
						// With a total of 8, entering 0 stays 0 and stores Za 0, Przed 8 and
						// Zabiegi[0].LiczbaStopniPrzed 0; entering 9 is clamped to 7.
						NewValue = NewValue < (LaczLiczbaStopni - 1 )? NewValue:(LaczLiczbaStopni - 1);
						SpoczPrzed.LiczbaStopniZa = NewValue;
						SpoczPrzed.LiczbaStopniPrzed = LaczLiczbaStopni - SpoczPrzed.LiczbaStopniZa;
						// The steps after this landing are the steps before the turn that follows
						// it.
						ZabiegTemp.LiczbaStopniPrzed = SpoczPrzed.LiczbaStopniZa;
					}
					break;
				case enTypSchodow.C_ZabiegSpocznik:
					LiczbaStopniWbiegu = ((Bieg2D)data.Biegi[0]).LiczbaStopni;
					SpoczPrzed = (Spocznik2D)data.Spoczniki[3];
					ZabiegTemp = (Zabieg2D)data.Zabiegi[1];
					NewValue = (int) this.numStopnieZaSpocz.Value;
					// For an int, > 0 is the same test as >= 1, so values under 1 become 1, as in
					// the first case.
					NewValue = NewValue > 0?NewValue:1;

					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 1)	 // Spocznik Z''
					{
						int LaczLiczbaStopni = SpoczPrzed.LiczbaStopniPrzed + SpoczPrzed.LiczbaStopniZa ;
						// For example, with Przed 5 and Za 3, entering 4 stores Za 4 and Przed 4
						// and hands 4 to Zabiegi[1].LiczbaStopniZa.
						NewValue = NewValue < (LaczLiczbaStopni - 1 )? NewValue:(LaczLiczbaStopni - 1);
						SpoczPrzed.LiczbaStopniZa = NewValue;
						SpoczPrzed.LiczbaStopniPrzed = LaczLiczbaStopni - SpoczPrzed.LiczbaStopniZa;
						// Here the turn comes first, so the landing's steps before are the turn's
						// steps after.
						ZabiegTemp.LiczbaStopniZa = SpoczPrzed.LiczbaStopniPrzed;
					}
					break;
				default:
					break;
			}
			// Derived geometry is rebuilt before Changed is raised, so listeners see the updated
			// model. This runs even when the stair type or tab matched no case.
			this.data.AktualizujPorecze();
			this.data.AktualizujPoliczki();
			this.OnChanged(e);
		}
		private void numStopnieZaSpocz_C_ValueChanged(object sender, System.EventArgs e)
		{
			// Programmatic writes to Value, such as those in DoPage, also raise ValueChanged. The
			// focus test lets only user edits through, so loading a landing never writes back into
			// the model. Validated still runs when focus leaves; applying the same value twice
			// gives the same result.
			if (!this.numStopnieZaSpocz.Focused)
				return;

			// Calling the full handler applies the edit at once, so the model and its rebuilt
			// geometry follow each committed change, not only the final one.
			this.numStopnieZaSpocz_C_Validated(sender, e);
		}

		/// <summary>
		/// This is the reject-and-revert variant for the steps-before count. An accepted value
		/// rewrites Za as the total minus the new value and passes it on to the linked landing or
		/// turn.
		/// </summary>
		private void numStopniePrzedSpocz_Validated_v1(object sender, System.EventArgs e)
		{
			switch (this.data.TypSchodow)
			{
				case enTypSchodow.C_SpocznikSpocznik:
					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 0)	 // Spocznik C'
					{
						int LaczLiczbaStopni = ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniPrzed + ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniZa ;
						// Accepts values from 1 to total−1. Only the count shared with landing 1
						// is passed on, and landing 1's Za stays as it was.
						if((int) this.numStopniePrzedSpocz.Value <= LaczLiczbaStopni - 1 && (int) this.numStopniePrzedSpocz.Value >=1)
						{
							((Spocznik2D)data.Spoczniki[0]).LiczbaStopniPrzed = (int) this.numStopniePrzedSpocz.Value;
							((Spocznik2D)data.Spoczniki[0]).LiczbaStopniZa = LaczLiczbaStopni - (int) this.numStopniePrzedSpocz.Value;
							((Spocznik2D)data.Spoczniki[1]).LiczbaStopniPrzed = ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniZa;
							BackupValue = this.numStopniePrzedSpocz.Value;
						}
						else
						{
							this.numStopniePrzedSpocz.Value = BackupValue;
						}
					}
					else if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 1)	 // Spocznik Z'
					{
						int LaczLiczbaStopni = ((Spocznik2D)data.Spoczniki[1]).LiczbaStopniPrzed + ((Spocznik2D)data.Spoczniki[1]).LiczbaStopniZa ;
						// Landing 0's Za takes landing 1's new Przed, while landing 0's Przed is
						// kept.
						if((int) this.numStopniePrzedSpocz.Value <= LaczLiczbaStopni - 1 && (int) this.numStopniePrzedSpocz.Value >=1)
						{
							((Spocznik2D)data.Spoczniki[1]).LiczbaStopniPrzed = (int) this.numStopniePrzedSpocz.Value;
							((Spocznik2D)data.Spoczniki[1]).LiczbaStopniZa = LaczLiczbaStopni - (int) this.numStopniePrzedSpocz.Value;
							((Spocznik2D)data.Spoczniki[0]).LiczbaStopniZa = ((Spocznik2D)data.Spoczniki[1]).LiczbaStopniPrzed;
							BackupValue = this.numStopniePrzedSpocz.Value;
						}
						else
						{
							this.numStopniePrzedSpocz.Value = BackupValue;
						}
					}
					break;
				case enTypSchodow.C_SpocznikZabieg:	
					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 0)	 // Spocznik C''
					{
						int LaczLiczbaStopni = ((Spocznik2D)data.Spoczniki[2]).LiczbaStopniPrzed + ((Spocznik2D)data.Spoczniki[2]).LiczbaStopniZa ;
						// Here the upper bound is the whole total, so entering 8 with a total of 8
						// leaves Za 0 and hands 0 to Zabiegi[0].LiczbaStopniPrzed.
						if((int) this.numStopniePrzedSpocz.Value <= LaczLiczbaStopni && (int) this.numStopniePrzedSpocz.Value >=1)
						{
							((Spocznik2D)data.Spoczniki[2]).LiczbaStopniPrzed = (int) this.numStopniePrzedSpocz.Value;
							((Spocznik2D)data.Spoczniki[2]).LiczbaStopniZa = LaczLiczbaStopni - (int) this.numStopniePrzedSpocz.Value;
							((Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed = ((Spocznik2D)data.Spoczniki[2]).LiczbaStopniZa;
							BackupValue = this.numStopniePrzedSpocz.Value;
						}
						else
						{
							this.numStopniePrzedSpocz.Value = BackupValue;
						}
					}
					break;
				case enTypSchodow.C_ZabiegSpocznik:	
					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 1)	 // Spocznik Z''
					{
						int LaczLiczbaStopni = ((Spocznik2D)data.Spoczniki[3]).LiczbaStopniPrzed + ((Spocznik2D)data.Spoczniki[3]).LiczbaStopniZa ;
						// The window is again 1 to total−1, and the accepted Przed is copied to
						// Zabiegi[1].LiczbaStopniZa.
						if((int) this.numStopniePrzedSpocz.Value <= LaczLiczbaStopni - 1 && (int) this.numStopniePrzedSpocz.Value >=1)
						{
							((Spocznik2D)data.Spoczniki[3]).LiczbaStopniPrzed = (int) this.numStopniePrzedSpocz.Value;
							((Spocznik2D)data.Spoczniki[3]).LiczbaStopniZa = LaczLiczbaStopni - (int) this.numStopniePrzedSpocz.Value;
							((Zabieg2D)data.Zabiegi[1]).LiczbaStopniZa = ((Spocznik2D)data.Spoczniki[3]).LiczbaStopniPrzed;
							BackupValue = this.numStopniePrzedSpocz.Value;
						}
						else
						{
							this.numStopniePrzedSpocz.Value = BackupValue;
						}
					}
					break;
				default:
					break;
			}
			this.data.AktualizujPorecze();
			this.data.AktualizujPoliczki();
			this.OnChanged(e);
		}
		/// <summary>
		/// Clamping variant for the steps-before count. It mirrors numStopnieZaSpocz_C_Validated,
		/// with Przed as the value entered and Za derived.
		/// </summary>
		private void numStopniePrzedSpocz_Validated(object sender, System.EventArgs e)
		{
			// Each branch clamps Przed to 1..total−1 and derives Za from the landing's total, so
			// the edited landing's total is unchanged.
			switch (this.data.TypSchodow)
			{
				case enTypSchodow.C_SpocznikSpocznik:
					int LiczbaStopniWbiegu = ((Bieg2D)data.Biegi[0]).LiczbaStopni;
					Spocznik2D SpoczPrzed = (Spocznik2D)data.Spoczniki[0];
					Spocznik2D SpoczPo = (Spocznik2D)data.Spoczniki[1];
					int NewValue = (int) this.numStopniePrzedSpocz.Value;
					// In this variant, Przed's lower bound is 1 on all three stair types.
					NewValue = NewValue > 0 ? NewValue:1;

					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 0)	 // Spocznik C'
					{
						int LaczLiczbaStopni = SpoczPrzed.LiczbaStopniPrzed + SpoczPrzed.LiczbaStopniZa ;
						// Przed is kept within 1..total-1, so Za also keeps at least 1 step.
						NewValue = NewValue < (LaczLiczbaStopni - 1 )? NewValue:(LaczLiczbaStopni - 1);
						SpoczPrzed.LiczbaStopniPrzed = NewValue;
						SpoczPrzed.LiczbaStopniZa = LaczLiczbaStopni - SpoczPrzed.LiczbaStopniPrzed;
						SpoczPo.LiczbaStopniPrzed = SpoczPrzed.LiczbaStopniZa;
					}
					else if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 1)	 // Spocznik Z'
					{
						int LaczLiczbaStopni = SpoczPo.LiczbaStopniPrzed + SpoczPo.LiczbaStopniZa ;
						// For example, with landing 1 at Przed 4 and Za 6, entering 0 becomes 1,
						// which stores Przed 1, Za 9 and landing 0 Za 1.
						NewValue = NewValue < (LaczLiczbaStopni - 1 )? NewValue:(LaczLiczbaStopni - 1);
						SpoczPo.LiczbaStopniPrzed = NewValue;
						SpoczPo.LiczbaStopniZa = LaczLiczbaStopni -  SpoczPo.LiczbaStopniPrzed;
						SpoczPrzed.LiczbaStopniZa = SpoczPo.LiczbaStopniPrzed;
					}
					break;
				case enTypSchodow.C_SpocznikZabieg:	
					LiczbaStopniWbiegu = ((Bieg2D)data.Biegi[0]).LiczbaStopni;					
					SpoczPrzed = (Spocznik2D)data.Spoczniki[2];
					Zabieg2D ZabiegTemp = (Zabieg2D)data.Zabiegi[0];
					NewValue = (int) this.numStopniePrzedSpocz.Value;
					NewValue = NewValue > 0 ? NewValue:1;

					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 0)	 // Spocznik C''
					{
						int LaczLiczbaStopni = SpoczPrzed.LiczbaStopniPrzed + SpoczPrzed.LiczbaStopniZa ;
						// Editing Przed keeps Za within 1..total−1, whereas the Za control on this
						// type can reach 0. For a total of 8, Przed 8 is clamped to 7, which
						// leaves Za 1.
						NewValue = NewValue < (LaczLiczbaStopni - 1 )? NewValue:(LaczLiczbaStopni - 1);
						SpoczPrzed.LiczbaStopniPrzed = NewValue;
						SpoczPrzed.LiczbaStopniZa = LaczLiczbaStopni - SpoczPrzed.LiczbaStopniPrzed;
						// The count after the landing is handed on to the following turn as its
						// steps before.
						ZabiegTemp.LiczbaStopniPrzed = SpoczPrzed.LiczbaStopniZa;
					}
					break;
				case enTypSchodow.C_ZabiegSpocznik:	
					LiczbaStopniWbiegu = ((Bieg2D)data.Biegi[0]).LiczbaStopni;
					SpoczPrzed = (Spocznik2D)data.Spoczniki[3];
					ZabiegTemp = (Zabieg2D)data.Zabiegi[1];
					NewValue = (int) this.numStopniePrzedSpocz.Value;
					NewValue = NewValue > 0 ? NewValue:1;

					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 1)	 // Spocznik Z''
					{	
						int LaczLiczbaStopni = SpoczPrzed.LiczbaStopniPrzed + SpoczPrzed.LiczbaStopniZa;
						// For example, with Przed 5 and Za 3, entering 2 stores Przed 2 and Za 6
						// and gives Zabiegi[1].LiczbaStopniZa 2.
						NewValue = NewValue < (LaczLiczbaStopni - 1 )? NewValue:(LaczLiczbaStopni - 1);
						SpoczPrzed.LiczbaStopniPrzed = NewValue;
						SpoczPrzed.LiczbaStopniZa = LaczLiczbaStopni- SpoczPrzed.LiczbaStopniPrzed;
						// The count before the landing is handed back to the preceding turn as its
						// steps after.
						ZabiegTemp.LiczbaStopniZa = SpoczPrzed.LiczbaStopniPrzed;
					}
					break;
				default:
					break;
			}
			this.data.AktualizujPorecze();
			this.data.AktualizujPoliczki();
			this.OnChanged(e);
		}
		private void numStopniePrzedSpocz_ValueChanged(object sender, System.EventArgs e)
		{
			// This is the same focus guard as on the Za control, so a DoPage refill of this
			// control writes nothing.
			if (!this.numStopniePrzedSpocz.Focused)
				return;
			
			this.numStopniePrzedSpocz_Validated(sender, e);
		}  
   
		/// <summary>
		/// Stores the width before the landing for the landing selected by stair type and tab. The
		/// case mapping is the same as in DoPage.
		/// </summary>
		private void numSzerDodPrzedSpocz_Validated(object sender, System.EventArgs e)
		{
			// The width is written only into the landing chosen by type and tab. Widths are not
			// passed on to a neighbouring landing or turn.
			switch (this.data.TypSchodow)
			{
				// The decimal value is converted to float, so a value such as 0.1 has no exact
				// float form and the stored width can differ slightly from the displayed one.
				case enTypSchodow.C_SpocznikSpocznik:
					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 0)	 
					{
						((Spocznik2D)data.Spoczniki[0]).SzerDodatkowaPrzed = (float) this.numSzerDodPrzedSpocz.Value;
						// With equal widths on, the other side follows in the model. Its control
						// shows the copied value only after DoPage runs again.
						if(((Spocznik2D)data.Spoczniki[0]).JednakowaSzerDodatkowa)
						{
							((Spocznik2D)data.Spoczniki[0]).SzerDodatkowaZa = ((Spocznik2D)data.Spoczniki[0]).SzerDodatkowaPrzed;
						}
					}
					else if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 1)	 
					{
						((Spocznik2D)data.Spoczniki[1]).SzerDodatkowaPrzed = (float) this.numSzerDodPrzedSpocz.Value;
						if(((Spocznik2D)data.Spoczniki[1]).JednakowaSzerDodatkowa)
						{
							((Spocznik2D)data.Spoczniki[1]).SzerDodatkowaZa = ((Spocznik2D)data.Spoczniki[1]).SzerDodatkowaPrzed;
						}
					}
					break;
				case enTypSchodow.C_SpocznikZabieg:
					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 0)	 
					{
						((Spocznik2D)data.Spoczniki[2]).SzerDodatkowaPrzed = (float) this.numSzerDodPrzedSpocz.Value;
						// Each landing has its own JednakowaSzerDodatkowa flag, so the coupling is
						// decided per landing.
						if(((Spocznik2D)data.Spoczniki[2]).JednakowaSzerDodatkowa)
						{
							((Spocznik2D)data.Spoczniki[2]).SzerDodatkowaZa = ((Spocznik2D)data.Spoczniki[2]).SzerDodatkowaPrzed;
						}
					}
					break;
				case enTypSchodow.C_ZabiegSpocznik:
					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 1)	 
					{
						((Spocznik2D)data.Spoczniki[3]).SzerDodatkowaPrzed = (float) this.numSzerDodPrzedSpocz.Value;
						if(((Spocznik2D)data.Spoczniki[3]).JednakowaSzerDodatkowa)
						{
							((Spocznik2D)data.Spoczniki[3]).SzerDodatkowaZa = ((Spocznik2D)data.Spoczniki[3]).SzerDodatkowaPrzed;
						}
					}
					break;
				default:
					break;
			}
			// The model is rebuilt and Changed is raised just as after the step-count edits, so
			// listeners see the new widths.
			this.data.AktualizujPorecze();
			this.data.AktualizujPoliczki();
			this.OnChanged(e);
		}
		private void numSzerDodPrzedSpocz_ValueChanged(object sender, System.EventArgs e)
		{
			// Only user edits pass this guard; a focused edit writes the width at once through the
			// Validated handler.
			if (!this.numSzerDodPrzedSpocz.Focused)
				return;
			
			this.numSzerDodPrzedSpocz_Validated(sender, e);
		}

		private void numSzerDodZaSpocz_Validated(object sender, System.EventArgs e)
		{
			// This mirrors numSzerDodPrzedSpocz_Validated, with Za as the edited side and Przed as
			// the side that follows.
			switch (this.data.TypSchodow)
			{
				case enTypSchodow.C_SpocznikSpocznik:
					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 0)	 
					{
						((Spocznik2D)data.Spoczniki[0]).SzerDodatkowaZa = (float) this.numSzerDodZaSpocz.Value;
						// This is the same coupling as for the width before the landing, in the
						// other direction.
						if(((Spocznik2D)data.Spoczniki[0]).JednakowaSzerDodatkowa)
						{
							((Spocznik2D)data.Spoczniki[0]).SzerDodatkowaPrzed = ((Spocznik2D)data.Spoczniki[0]).SzerDodatkowaZa;
						}
					}
					else if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 1)	 
					{
						((Spocznik2D)data.Spoczniki[1]).SzerDodatkowaZa = (float) this.numSzerDodZaSpocz.Value;
						if(((Spocznik2D)data.Spoczniki[1]).JednakowaSzerDodatkowa)
						{
							((Spocznik2D)data.Spoczniki[1]).SzerDodatkowaPrzed = ((Spocznik2D)data.Spoczniki[1]).SzerDodatkowaZa;
						}
					}
					break;
				case enTypSchodow.C_SpocznikZabieg:
					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 0)	 
					{
						((Spocznik2D)data.Spoczniki[2]).SzerDodatkowaZa = (float) this.numSzerDodZaSpocz.Value;
						if(((Spocznik2D)data.Spoczniki[2]).JednakowaSzerDodatkowa)
						{
							((Spocznik2D)data.Spoczniki[2]).SzerDodatkowaPrzed = ((Spocznik2D)data.Spoczniki[2]).SzerDodatkowaZa;
						}
					}
					break;
				case enTypSchodow.C_ZabiegSpocznik:
					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 1)	 
					{
						((Spocznik2D)data.Spoczniki[3]).SzerDodatkowaZa = (float) this.numSzerDodZaSpocz.Value;
						if(((Spocznik2D)data.Spoczniki[3]).JednakowaSzerDodatkowa)
						{
							((Spocznik2D)data.Spoczniki[3]).SzerDodatkowaPrzed = ((Spocznik2D)data.Spoczniki[3]).SzerDodatkowaZa;
						}
					}
					break;
				default:
					break;
			}
			this.data.AktualizujPorecze();
			this.data.AktualizujPoliczki();
			this.OnChanged(e);
		}
		private void numSzerDodZaSpocz_ValueChanged(object sender, System.EventArgs e)
		{
			if (!this.numSzerDodZaSpocz.Focused)
				return;
			
			this.numSzerDodZaSpocz_Validated(sender, e);
		}

		/// <summary>
		/// Click fires after Checked has already toggled, so the new state is what is read here.
		/// </summary>
		private void chkJednSzerDod_Spocznik_C_Click(object sender, System.EventArgs e)
		{
			// Uses the same landing selection by stair type and tab as DoPage and the width
			// handlers.
			switch (this.data.TypSchodow)
			{
				case enTypSchodow.C_SpocznikSpocznik:
					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 0)	 
					{
            // Checking the box copies Przed into Za, so the width before the landing wins.
            // Unchecking leaves both widths as they are.
            if (this.chkJednSzerDodatkowa_Spocznik.Checked)
						{
							((Spocznik2D)data.Spoczniki[0]).JednakowaSzerDodatkowa = true;
							((Spocznik2D)data.Spoczniki[0]).SzerDodatkowaZa = ((Spocznik2D)data.Spoczniki[0]).SzerDodatkowaPrzed;
						}
						else
						{
							((Spocznik2D)data.Spoczniki[0]).JednakowaSzerDodatkowa = false;
						}
					}
					else if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 1)	 
					{
						// Checking the box copies the width only in the model; numSzerDodZaSpocz
						// keeps showing its old value until DoPage runs again.
						if (this.chkJednSzerDodatkowa_Spocznik.Checked)
						{
							((Spocznik2D)data.Spoczniki[1]).JednakowaSzerDodatkowa = true;
							((Spocznik2D)data.Spoczniki[1]).SzerDodatkowaZa = ((Spocznik2D)data.Spoczniki[1]).SzerDodatkowaPrzed;
						}
						else
						{
							((Spocznik2D)data.Spoczniki[1]).JednakowaSzerDodatkowa = false;
						}
					}
					break;
				case enTypSchodow.C_SpocznikZabieg:
					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 0)	 
					{
						if (this.chkJednSzerDodatkowa_Spocznik.Checked)
						{
							((Spocznik2D)data.Spoczniki[2]).JednakowaSzerDodatkowa = true;
							((Spocznik2D)data.Spoczniki[2]).SzerDodatkowaZa = ((Spocznik2D)data.Spoczniki[2]).SzerDodatkowaPrzed;
						}
						else
						{
							((Spocznik2D)data.Spoczniki[2]).JednakowaSzerDodatkowa = false;
						}
					}
					break;
				case enTypSchodow.C_ZabiegSpocznik:
					if(((frmPropsKonstr_C) this.Parent).tabControlSpoczZab.SelectedIndex == 1)	 
					{
						if (this.chkJednSzerDodatkowa_Spocznik.Checked)
						{
							((Spocznik2D)data.Spoczniki[3]).JednakowaSzerDodatkowa = true;
							((Spocznik2D)data.Spoczniki[3]).SzerDodatkowaZa = ((Spocznik2D)data.Spoczniki[3]).SzerDodatkowaPrzed;
						}
						else
						{
							((Spocznik2D)data.Spoczniki[3]).JednakowaSzerDodatkowa = false;
						}
					}
					break;
				default:
					break;
			}
			// The model is rebuilt and Changed is raised even when only the flag changed, so
			// listeners also get the copied width.
			this.data.AktualizujPorecze();
			this.data.AktualizujPoliczki();
			this.OnChanged(e);
		}

		#endregion EventHandling        
    }
}
