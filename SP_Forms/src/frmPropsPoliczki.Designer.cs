namespace SP_Forms
{
    partial class frmPropsPoliczki
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPropsPoliczki));
            this.panWyborPoliczka = new System.Windows.Forms.Panel();
            this.radPoliczekWewn = new System.Windows.Forms.RadioButton();
            this.radPoliczekZewn = new System.Windows.Forms.RadioButton();
            this.Label19 = new System.Windows.Forms.Label();
            this.txtSzerWSwietlePoliczkow = new System.Windows.Forms.TextBox();
            this.lblGrubBelki = new System.Windows.Forms.Label();
            this.chkPokazPoliczek = new System.Windows.Forms.CheckBox();
            this.Label24 = new System.Windows.Forms.Label();
            this.Label40 = new System.Windows.Forms.Label();
            this.chkJednWystepPoliczkow = new System.Windows.Forms.CheckBox();
            this.numRys_S_GrubPoliczka = new System.Windows.Forms.NumericUpDown();
            this.numOdstepPoilczkaOdKraw = new System.Windows.Forms.NumericUpDown();
            this.numRys_D_WystepDolnyPoliczka = new System.Windows.Forms.NumericUpDown();
            this.numWystepGornyPoliczka = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.dkLabelWithLine2 = new meldeFen.dkLabelWithLine();
            this.dkLabelWithLine3 = new meldeFen.dkLabelWithLine();
            this.tabControlWyborPoliczka = new System.Windows.Forms.TabControl();
            this.tabPoliczekZewn = new System.Windows.Forms.TabPage();
            this.tabPoliczekWewn = new System.Windows.Forms.TabPage();
            this.picKonstrPol_Widok = new System.Windows.Forms.PictureBox();
            this.lbl_B = new System.Windows.Forms.Label();
            this.lbl_A = new System.Windows.Forms.Label();
            this.lbl_D = new System.Windows.Forms.Label();
            this.lbl_C = new System.Windows.Forms.Label();
            this.numRys_B_WysPionPoliczka = new System.Windows.Forms.NumericUpDown();
            this.numRys_A_WysPoliczka = new System.Windows.Forms.NumericUpDown();
            this.numRys_C_OdstepPionStopKrawGorna = new System.Windows.Forms.NumericUpDown();
            this.picKonstrPol_Rzut = new System.Windows.Forms.PictureBox();
            this.numRys_W_WcieciePoliczka = new System.Windows.Forms.NumericUpDown();
            this.lblWciecieNaStop = new System.Windows.Forms.Label();
            this.chkJednKostrPoliczkow = new System.Windows.Forms.CheckBox();
            this.lblRys_Sl = new System.Windows.Forms.Label();
            this.lblRys_Wl = new System.Windows.Forms.Label();
            this.lblRys_A = new System.Windows.Forms.Label();
            this.lblRys_B = new System.Windows.Forms.Label();
            this.lblRys_C = new System.Windows.Forms.Label();
            this.lblRys_D = new System.Windows.Forms.Label();
            this.lblRys_Info_Podstawa = new System.Windows.Forms.Label();
            this.lblRys_Info_OdstUkosnyStopKrawDolna = new System.Windows.Forms.Label();
            this.lblRys_Sp = new System.Windows.Forms.Label();
            this.lblRys_Wp = new System.Windows.Forms.Label();
            this.lblRys_Info_KatSchodow = new System.Windows.Forms.Label();
            this.numMinWysStykuStropowego = new System.Windows.Forms.NumericUpDown();
            this.lblWysStykuStropowego = new System.Windows.Forms.Label();
            this.lblGrubBelki_Skrot = new System.Windows.Forms.Label();
            this.lblWciecieNaStop_Skrot = new System.Windows.Forms.Label();
            this.imageListKonstrPol_Rzut = new System.Windows.Forms.ImageList(this.components);
            this.imageList_KonstrPol_Widok = new System.Windows.Forms.ImageList(this.components);
            this.panWyborPoliczka.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRys_S_GrubPoliczka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOdstepPoilczkaOdKraw)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRys_D_WystepDolnyPoliczka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWystepGornyPoliczka)).BeginInit();
            this.tabControlWyborPoliczka.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picKonstrPol_Widok)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRys_B_WysPionPoliczka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRys_A_WysPoliczka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRys_C_OdstepPionStopKrawGorna)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKonstrPol_Rzut)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRys_W_WcieciePoliczka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinWysStykuStropowego)).BeginInit();
            this.SuspendLayout();
            // 
            // panWyborPoliczka
            // 
            this.panWyborPoliczka.Controls.Add(this.radPoliczekWewn);
            this.panWyborPoliczka.Controls.Add(this.radPoliczekZewn);
            this.panWyborPoliczka.Location = new System.Drawing.Point(10, 10);
            this.panWyborPoliczka.Name = "panWyborPoliczka";
            this.panWyborPoliczka.Size = new System.Drawing.Size(247, 21);
            this.panWyborPoliczka.TabIndex = 76;
            this.panWyborPoliczka.Visible = false;
            // 
            // radPoliczekWewn
            // 
            this.radPoliczekWewn.Appearance = System.Windows.Forms.Appearance.Button;
            this.radPoliczekWewn.Location = new System.Drawing.Point(127, 0);
            this.radPoliczekWewn.Name = "radPoliczekWewn";
            this.radPoliczekWewn.Size = new System.Drawing.Size(120, 21);
            this.radPoliczekWewn.TabIndex = 77;
            this.radPoliczekWewn.Text = "Wewnętrzna";
            this.radPoliczekWewn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radPoliczekWewn.UseVisualStyleBackColor = true;
            this.radPoliczekWewn.CheckedChanged += new System.EventHandler(this.radPoliczekZewn_CheckedChanged);
            // 
            // radPoliczekZewn
            // 
            this.radPoliczekZewn.Appearance = System.Windows.Forms.Appearance.Button;
            this.radPoliczekZewn.Checked = true;
            this.radPoliczekZewn.Location = new System.Drawing.Point(0, 0);
            this.radPoliczekZewn.Name = "radPoliczekZewn";
            this.radPoliczekZewn.Size = new System.Drawing.Size(120, 21);
            this.radPoliczekZewn.TabIndex = 77;
            this.radPoliczekZewn.TabStop = true;
            this.radPoliczekZewn.Text = "Zewnętrzna";
            this.radPoliczekZewn.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.radPoliczekZewn.UseVisualStyleBackColor = true;
            this.radPoliczekZewn.CheckedChanged += new System.EventHandler(this.radPoliczekZewn_CheckedChanged);
            // 
            // Label19
            // 
            this.Label19.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Label19.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label19.Location = new System.Drawing.Point(16, 694);
            this.Label19.Name = "Label19";
            this.Label19.Size = new System.Drawing.Size(149, 17);
            this.Label19.TabIndex = 84;
            this.Label19.Text = "Szerokość w świetle [cm]:";
            this.Label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label19.Visible = false;
            // 
            // txtSzerWSwietlePoliczkow
            // 
            this.txtSzerWSwietlePoliczkow.BackColor = System.Drawing.SystemColors.Control;
            this.txtSzerWSwietlePoliczkow.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtSzerWSwietlePoliczkow.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtSzerWSwietlePoliczkow.Location = new System.Drawing.Point(172, 697);
            this.txtSzerWSwietlePoliczkow.Name = "txtSzerWSwietlePoliczkow";
            this.txtSzerWSwietlePoliczkow.ReadOnly = true;
            this.txtSzerWSwietlePoliczkow.Size = new System.Drawing.Size(86, 14);
            this.txtSzerWSwietlePoliczkow.TabIndex = 86;
            this.txtSzerWSwietlePoliczkow.TabStop = false;
            this.txtSzerWSwietlePoliczkow.Text = "0,00";
            this.txtSzerWSwietlePoliczkow.Visible = false;
            // 
            // lblGrubBelki
            // 
            this.lblGrubBelki.AutoSize = true;
            this.lblGrubBelki.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblGrubBelki.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblGrubBelki.Location = new System.Drawing.Point(11, 253);
            this.lblGrubBelki.Name = "lblGrubBelki";
            this.lblGrubBelki.Size = new System.Drawing.Size(78, 13);
            this.lblGrubBelki.TabIndex = 83;
            this.lblGrubBelki.Text = "Grubość belki";
            this.lblGrubBelki.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkPokazPoliczek
            // 
            this.chkPokazPoliczek.AutoSize = true;
            this.chkPokazPoliczek.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkPokazPoliczek.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkPokazPoliczek.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkPokazPoliczek.Location = new System.Drawing.Point(17, 43);
            this.chkPokazPoliczek.Name = "chkPokazPoliczek";
            this.chkPokazPoliczek.Size = new System.Drawing.Size(54, 17);
            this.chkPokazPoliczek.TabIndex = 87;
            this.chkPokazPoliczek.Text = "Pokaż";
            this.chkPokazPoliczek.Click += new System.EventHandler(this.chkPokazPoliczek_Click);
            // 
            // Label24
            // 
            this.Label24.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Label24.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label24.Location = new System.Drawing.Point(10, 712);
            this.Label24.Name = "Label24";
            this.Label24.Size = new System.Drawing.Size(156, 17);
            this.Label24.TabIndex = 88;
            this.Label24.Text = "Odstęp osi od kraw. biegu [cm]:";
            this.Label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label24.Visible = false;
            // 
            // Label40
            // 
            this.Label40.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Label40.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label40.Location = new System.Drawing.Point(10, 735);
            this.Label40.Name = "Label40";
            this.Label40.Size = new System.Drawing.Size(156, 17);
            this.Label40.TabIndex = 80;
            this.Label40.Text = "Występ górny [cm]:";
            this.Label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Label40.Visible = false;
            // 
            // chkJednWystepPoliczkow
            // 
            this.chkJednWystepPoliczkow.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkJednWystepPoliczkow.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkJednWystepPoliczkow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkJednWystepPoliczkow.Location = new System.Drawing.Point(7, 759);
            this.chkJednWystepPoliczkow.Name = "chkJednWystepPoliczkow";
            this.chkJednWystepPoliczkow.Size = new System.Drawing.Size(240, 17);
            this.chkJednWystepPoliczkow.TabIndex = 89;
            this.chkJednWystepPoliczkow.Text = "Jednakowy występ dolny dla obydwu belek";
            this.chkJednWystepPoliczkow.Visible = false;
            this.chkJednWystepPoliczkow.Click += new System.EventHandler(this.chkJednWystepPoliczkow_Click);
            // 
            // numRys_S_GrubPoliczka
            // 
            this.numRys_S_GrubPoliczka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numRys_S_GrubPoliczka.DecimalPlaces = 1;
            this.numRys_S_GrubPoliczka.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numRys_S_GrubPoliczka.Location = new System.Drawing.Point(185, 251);
            this.numRys_S_GrubPoliczka.Name = "numRys_S_GrubPoliczka";
            this.numRys_S_GrubPoliczka.Size = new System.Drawing.Size(74, 22);
            this.numRys_S_GrubPoliczka.TabIndex = 97;
            this.numRys_S_GrubPoliczka.ValueChanged += new System.EventHandler(this.numGruboscPoliczka_ValueChanged);
            this.numRys_S_GrubPoliczka.Validated += new System.EventHandler(this.numGruboscPoliczka_Validated);
            // 
            // numOdstepPoilczkaOdKraw
            // 
            this.numOdstepPoilczkaOdKraw.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numOdstepPoilczkaOdKraw.DecimalPlaces = 1;
            this.numOdstepPoilczkaOdKraw.Location = new System.Drawing.Point(186, 712);
            this.numOdstepPoilczkaOdKraw.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numOdstepPoilczkaOdKraw.Name = "numOdstepPoilczkaOdKraw";
            this.numOdstepPoilczkaOdKraw.Size = new System.Drawing.Size(86, 22);
            this.numOdstepPoilczkaOdKraw.TabIndex = 97;
            this.numOdstepPoilczkaOdKraw.Visible = false;
            this.numOdstepPoilczkaOdKraw.ValueChanged += new System.EventHandler(this.numOdstepPoilczkaOdKraw_ValueChanged);
            this.numOdstepPoilczkaOdKraw.Validated += new System.EventHandler(this.numOdstepPoilczkaOdKraw_Validated);
            // 
            // numRys_D_WystepDolnyPoliczka
            // 
            this.numRys_D_WystepDolnyPoliczka.DecimalPlaces = 1;
            this.numRys_D_WystepDolnyPoliczka.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numRys_D_WystepDolnyPoliczka.Location = new System.Drawing.Point(183, 538);
            this.numRys_D_WystepDolnyPoliczka.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numRys_D_WystepDolnyPoliczka.Name = "numRys_D_WystepDolnyPoliczka";
            this.numRys_D_WystepDolnyPoliczka.Size = new System.Drawing.Size(74, 22);
            this.numRys_D_WystepDolnyPoliczka.TabIndex = 97;
            this.numRys_D_WystepDolnyPoliczka.ValueChanged += new System.EventHandler(this.numWystepDolnyPoliczka_ValueChanged);
            this.numRys_D_WystepDolnyPoliczka.Validated += new System.EventHandler(this.numWystepDolnyPoliczka_Validated);
            // 
            // numWystepGornyPoliczka
            // 
            this.numWystepGornyPoliczka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numWystepGornyPoliczka.DecimalPlaces = 1;
            this.numWystepGornyPoliczka.Location = new System.Drawing.Point(186, 735);
            this.numWystepGornyPoliczka.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.numWystepGornyPoliczka.Name = "numWystepGornyPoliczka";
            this.numWystepGornyPoliczka.Size = new System.Drawing.Size(86, 22);
            this.numWystepGornyPoliczka.TabIndex = 97;
            this.numWystepGornyPoliczka.Visible = false;
            this.numWystepGornyPoliczka.ValueChanged += new System.EventHandler(this.numWystepGornyPoliczka_ValueChanged);
            this.numWystepGornyPoliczka.Validated += new System.EventHandler(this.numWystepGornyPoliczka_Validated);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(32, 739);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(156, 17);
            this.label1.TabIndex = 80;
            this.label1.Text = "Występ dolny [cm]:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label1.Visible = false;
            // 
            // dkLabelWithLine2
            // 
            this.dkLabelWithLine2.Bevel = true;
            this.dkLabelWithLine2.BevelColor = System.Drawing.Color.White;
            this.dkLabelWithLine2.Font = new System.Drawing.Font("Arial", 9F);
            this.dkLabelWithLine2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.dkLabelWithLine2.LineColor = System.Drawing.Color.DarkGray;
            this.dkLabelWithLine2.Location = new System.Drawing.Point(10, 679);
            this.dkLabelWithLine2.Name = "dkLabelWithLine2";
            this.dkLabelWithLine2.Size = new System.Drawing.Size(247, 17);
            this.dkLabelWithLine2.TabIndex = 98;
            this.dkLabelWithLine2.Text = "Info";
            this.dkLabelWithLine2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dkLabelWithLine2.Visible = false;
            // 
            // dkLabelWithLine3
            // 
            this.dkLabelWithLine3.Bevel = true;
            this.dkLabelWithLine3.BevelColor = System.Drawing.Color.White;
            this.dkLabelWithLine3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dkLabelWithLine3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.dkLabelWithLine3.LineColor = System.Drawing.Color.DarkGray;
            this.dkLabelWithLine3.Location = new System.Drawing.Point(7, 571);
            this.dkLabelWithLine3.Name = "dkLabelWithLine3";
            this.dkLabelWithLine3.Size = new System.Drawing.Size(247, 17);
            this.dkLabelWithLine3.TabIndex = 99;
            this.dkLabelWithLine3.Text = "Opcje";
            this.dkLabelWithLine3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabControlWyborPoliczka
            // 
            this.tabControlWyborPoliczka.Controls.Add(this.tabPoliczekZewn);
            this.tabControlWyborPoliczka.Controls.Add(this.tabPoliczekWewn);
            this.tabControlWyborPoliczka.ItemSize = new System.Drawing.Size(128, 20);
            this.tabControlWyborPoliczka.Location = new System.Drawing.Point(10, 10);
            this.tabControlWyborPoliczka.Name = "tabControlWyborPoliczka";
            this.tabControlWyborPoliczka.SelectedIndex = 0;
            this.tabControlWyborPoliczka.Size = new System.Drawing.Size(260, 23);
            this.tabControlWyborPoliczka.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlWyborPoliczka.TabIndex = 101;
            this.tabControlWyborPoliczka.SelectedIndexChanged += new System.EventHandler(this.tabControlWyborPoliczka_SelectedIndexChanged);
            // 
            // tabPoliczekZewn
            // 
            this.tabPoliczekZewn.Location = new System.Drawing.Point(4, 24);
            this.tabPoliczekZewn.Name = "tabPoliczekZewn";
            this.tabPoliczekZewn.Padding = new System.Windows.Forms.Padding(3);
            this.tabPoliczekZewn.Size = new System.Drawing.Size(252, 0);
            this.tabPoliczekZewn.TabIndex = 0;
            this.tabPoliczekZewn.Text = "Zewnętrzna";
            this.tabPoliczekZewn.UseVisualStyleBackColor = true;
            // 
            // tabPoliczekWewn
            // 
            this.tabPoliczekWewn.Location = new System.Drawing.Point(4, 24);
            this.tabPoliczekWewn.Name = "tabPoliczekWewn";
            this.tabPoliczekWewn.Padding = new System.Windows.Forms.Padding(3);
            this.tabPoliczekWewn.Size = new System.Drawing.Size(252, 0);
            this.tabPoliczekWewn.TabIndex = 1;
            this.tabPoliczekWewn.Text = "Wewnętrzna";
            this.tabPoliczekWewn.UseVisualStyleBackColor = true;
            // 
            // picKonstrPol_Widok
            // 
            this.picKonstrPol_Widok.Image = ((System.Drawing.Image)(resources.GetObject("picKonstrPol_Widok.Image")));
            this.picKonstrPol_Widok.Location = new System.Drawing.Point(26, 308);
            this.picKonstrPol_Widok.Name = "picKonstrPol_Widok";
            this.picKonstrPol_Widok.Size = new System.Drawing.Size(232, 189);
            this.picKonstrPol_Widok.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picKonstrPol_Widok.TabIndex = 103;
            this.picKonstrPol_Widok.TabStop = false;
            // 
            // lbl_B
            // 
            this.lbl_B.AutoSize = true;
            this.lbl_B.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_B.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_B.Location = new System.Drawing.Point(22, 538);
            this.lbl_B.Name = "lbl_B";
            this.lbl_B.Size = new System.Drawing.Size(21, 15);
            this.lbl_B.TabIndex = 111;
            this.lbl_B.Text = "B :";
            this.lbl_B.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_A
            // 
            this.lbl_A.AutoSize = true;
            this.lbl_A.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_A.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_A.Location = new System.Drawing.Point(22, 514);
            this.lbl_A.Name = "lbl_A";
            this.lbl_A.Size = new System.Drawing.Size(21, 15);
            this.lbl_A.TabIndex = 110;
            this.lbl_A.Text = "A :";
            this.lbl_A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_D
            // 
            this.lbl_D.AutoSize = true;
            this.lbl_D.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_D.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_D.Location = new System.Drawing.Point(158, 540);
            this.lbl_D.Name = "lbl_D";
            this.lbl_D.Size = new System.Drawing.Size(22, 15);
            this.lbl_D.TabIndex = 109;
            this.lbl_D.Text = "D :";
            this.lbl_D.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_C
            // 
            this.lbl_C.AutoSize = true;
            this.lbl_C.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_C.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_C.Location = new System.Drawing.Point(160, 516);
            this.lbl_C.Name = "lbl_C";
            this.lbl_C.Size = new System.Drawing.Size(20, 15);
            this.lbl_C.TabIndex = 108;
            this.lbl_C.Text = "C :";
            this.lbl_C.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numRys_B_WysPionPoliczka
            // 
            this.numRys_B_WysPionPoliczka.DecimalPlaces = 1;
            this.numRys_B_WysPionPoliczka.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numRys_B_WysPionPoliczka.Location = new System.Drawing.Point(47, 536);
            this.numRys_B_WysPionPoliczka.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numRys_B_WysPionPoliczka.Name = "numRys_B_WysPionPoliczka";
            this.numRys_B_WysPionPoliczka.Size = new System.Drawing.Size(74, 22);
            this.numRys_B_WysPionPoliczka.TabIndex = 107;
            this.numRys_B_WysPionPoliczka.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRys_B_WysPionPoliczka.ValueChanged += new System.EventHandler(this.numRys_B_WysPionPoliczka_ValueChanged);
            // 
            // numRys_A_WysPoliczka
            // 
            this.numRys_A_WysPoliczka.DecimalPlaces = 1;
            this.numRys_A_WysPoliczka.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numRys_A_WysPoliczka.Location = new System.Drawing.Point(46, 512);
            this.numRys_A_WysPoliczka.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numRys_A_WysPoliczka.Name = "numRys_A_WysPoliczka";
            this.numRys_A_WysPoliczka.Size = new System.Drawing.Size(74, 22);
            this.numRys_A_WysPoliczka.TabIndex = 106;
            this.numRys_A_WysPoliczka.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRys_A_WysPoliczka.ValueChanged += new System.EventHandler(this.numRys_A_WysPoliczka_ValueChanged);
            // 
            // numRys_C_OdstepPionStopKrawGorna
            // 
            this.numRys_C_OdstepPionStopKrawGorna.DecimalPlaces = 1;
            this.numRys_C_OdstepPionStopKrawGorna.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numRys_C_OdstepPionStopKrawGorna.Location = new System.Drawing.Point(183, 514);
            this.numRys_C_OdstepPionStopKrawGorna.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numRys_C_OdstepPionStopKrawGorna.Name = "numRys_C_OdstepPionStopKrawGorna";
            this.numRys_C_OdstepPionStopKrawGorna.Size = new System.Drawing.Size(74, 22);
            this.numRys_C_OdstepPionStopKrawGorna.TabIndex = 104;
            this.numRys_C_OdstepPionStopKrawGorna.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRys_C_OdstepPionStopKrawGorna.ValueChanged += new System.EventHandler(this.numRys_C_OdstepPionStopKrawGorna_ValueChanged);
            // 
            // picKonstrPol_Rzut
            // 
            this.picKonstrPol_Rzut.Image = ((System.Drawing.Image)(resources.GetObject("picKonstrPol_Rzut.Image")));
            this.picKonstrPol_Rzut.Location = new System.Drawing.Point(29, 72);
            this.picKonstrPol_Rzut.Name = "picKonstrPol_Rzut";
            this.picKonstrPol_Rzut.Size = new System.Drawing.Size(216, 153);
            this.picKonstrPol_Rzut.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picKonstrPol_Rzut.TabIndex = 112;
            this.picKonstrPol_Rzut.TabStop = false;
            // 
            // numRys_W_WcieciePoliczka
            // 
            this.numRys_W_WcieciePoliczka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numRys_W_WcieciePoliczka.DecimalPlaces = 1;
            this.numRys_W_WcieciePoliczka.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numRys_W_WcieciePoliczka.Location = new System.Drawing.Point(185, 274);
            this.numRys_W_WcieciePoliczka.Name = "numRys_W_WcieciePoliczka";
            this.numRys_W_WcieciePoliczka.Size = new System.Drawing.Size(74, 22);
            this.numRys_W_WcieciePoliczka.TabIndex = 114;
            this.numRys_W_WcieciePoliczka.ValueChanged += new System.EventHandler(this.numRys_W_WcieciePoliczka_ValueChanged);
            // 
            // lblWciecieNaStop
            // 
            this.lblWciecieNaStop.AutoSize = true;
            this.lblWciecieNaStop.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblWciecieNaStop.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWciecieNaStop.Location = new System.Drawing.Point(11, 276);
            this.lblWciecieNaStop.Name = "lblWciecieNaStop";
            this.lblWciecieNaStop.Size = new System.Drawing.Size(109, 13);
            this.lblWciecieNaStop.TabIndex = 113;
            this.lblWciecieNaStop.Text = "Wcięcie na stopnicę";
            this.lblWciecieNaStop.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkJednKostrPoliczkow
            // 
            this.chkJednKostrPoliczkow.AutoSize = true;
            this.chkJednKostrPoliczkow.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkJednKostrPoliczkow.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkJednKostrPoliczkow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkJednKostrPoliczkow.Location = new System.Drawing.Point(15, 594);
            this.chkJednKostrPoliczkow.Name = "chkJednKostrPoliczkow";
            this.chkJednKostrPoliczkow.Size = new System.Drawing.Size(234, 17);
            this.chkJednKostrPoliczkow.TabIndex = 115;
            this.chkJednKostrPoliczkow.Text = "Jednakowe parametry dla obu policzków";
            this.chkJednKostrPoliczkow.Click += new System.EventHandler(this.chkJednKostrPoliczkow_Click);
            // 
            // lblRys_Sl
            // 
            this.lblRys_Sl.AutoSize = true;
            this.lblRys_Sl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_Sl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_Sl.Location = new System.Drawing.Point(41, 220);
            this.lblRys_Sl.Name = "lblRys_Sl";
            this.lblRys_Sl.Size = new System.Drawing.Size(21, 15);
            this.lblRys_Sl.TabIndex = 116;
            this.lblRys_Sl.Text = "Sz";
            this.lblRys_Sl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_Wl
            // 
            this.lblRys_Wl.AutoSize = true;
            this.lblRys_Wl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_Wl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_Wl.Location = new System.Drawing.Point(70, 72);
            this.lblRys_Wl.Name = "lblRys_Wl";
            this.lblRys_Wl.Size = new System.Drawing.Size(25, 15);
            this.lblRys_Wl.TabIndex = 117;
            this.lblRys_Wl.Text = "Wz";
            this.lblRys_Wl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_A
            // 
            this.lblRys_A.AutoSize = true;
            this.lblRys_A.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_A.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_A.Location = new System.Drawing.Point(56, 352);
            this.lblRys_A.Name = "lblRys_A";
            this.lblRys_A.Size = new System.Drawing.Size(15, 15);
            this.lblRys_A.TabIndex = 118;
            this.lblRys_A.Text = "A";
            this.lblRys_A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_B
            // 
            this.lblRys_B.AutoSize = true;
            this.lblRys_B.BackColor = System.Drawing.Color.WhiteSmoke;
            this.lblRys_B.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_B.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_B.Location = new System.Drawing.Point(92, 399);
            this.lblRys_B.Name = "lblRys_B";
            this.lblRys_B.Size = new System.Drawing.Size(15, 15);
            this.lblRys_B.TabIndex = 119;
            this.lblRys_B.Text = "B";
            this.lblRys_B.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_C
            // 
            this.lblRys_C.AutoSize = true;
            this.lblRys_C.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_C.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_C.Location = new System.Drawing.Point(186, 355);
            this.lblRys_C.Name = "lblRys_C";
            this.lblRys_C.Size = new System.Drawing.Size(15, 15);
            this.lblRys_C.TabIndex = 120;
            this.lblRys_C.Text = "C";
            this.lblRys_C.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_D
            // 
            this.lblRys_D.AutoSize = true;
            this.lblRys_D.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_D.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_D.Location = new System.Drawing.Point(228, 375);
            this.lblRys_D.Name = "lblRys_D";
            this.lblRys_D.Size = new System.Drawing.Size(15, 15);
            this.lblRys_D.TabIndex = 121;
            this.lblRys_D.Text = "D";
            this.lblRys_D.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_Info_Podstawa
            // 
            this.lblRys_Info_Podstawa.AutoSize = true;
            this.lblRys_Info_Podstawa.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_Info_Podstawa.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_Info_Podstawa.Location = new System.Drawing.Point(180, 479);
            this.lblRys_Info_Podstawa.Name = "lblRys_Info_Podstawa";
            this.lblRys_Info_Podstawa.Size = new System.Drawing.Size(31, 15);
            this.lblRys_Info_Podstawa.TabIndex = 122;
            this.lblRys_Info_Podstawa.Text = "0.00";
            this.lblRys_Info_Podstawa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_Info_OdstUkosnyStopKrawDolna
            // 
            this.lblRys_Info_OdstUkosnyStopKrawDolna.AutoSize = true;
            this.lblRys_Info_OdstUkosnyStopKrawDolna.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_Info_OdstUkosnyStopKrawDolna.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_Info_OdstUkosnyStopKrawDolna.Location = new System.Drawing.Point(130, 454);
            this.lblRys_Info_OdstUkosnyStopKrawDolna.Name = "lblRys_Info_OdstUkosnyStopKrawDolna";
            this.lblRys_Info_OdstUkosnyStopKrawDolna.Size = new System.Drawing.Size(31, 15);
            this.lblRys_Info_OdstUkosnyStopKrawDolna.TabIndex = 123;
            this.lblRys_Info_OdstUkosnyStopKrawDolna.Text = "0.00";
            this.lblRys_Info_OdstUkosnyStopKrawDolna.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_Sp
            // 
            this.lblRys_Sp.AutoSize = true;
            this.lblRys_Sp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_Sp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_Sp.Location = new System.Drawing.Point(210, 220);
            this.lblRys_Sp.Name = "lblRys_Sp";
            this.lblRys_Sp.Size = new System.Drawing.Size(25, 15);
            this.lblRys_Sp.TabIndex = 124;
            this.lblRys_Sp.Text = "Sw";
            this.lblRys_Sp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_Wp
            // 
            this.lblRys_Wp.AutoSize = true;
            this.lblRys_Wp.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_Wp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_Wp.Location = new System.Drawing.Point(176, 72);
            this.lblRys_Wp.Name = "lblRys_Wp";
            this.lblRys_Wp.Size = new System.Drawing.Size(29, 15);
            this.lblRys_Wp.TabIndex = 125;
            this.lblRys_Wp.Text = "Ww";
            this.lblRys_Wp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_Info_KatSchodow
            // 
            this.lblRys_Info_KatSchodow.AutoSize = true;
            this.lblRys_Info_KatSchodow.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_Info_KatSchodow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_Info_KatSchodow.Location = new System.Drawing.Point(44, 445);
            this.lblRys_Info_KatSchodow.Name = "lblRys_Info_KatSchodow";
            this.lblRys_Info_KatSchodow.Size = new System.Drawing.Size(38, 15);
            this.lblRys_Info_KatSchodow.TabIndex = 126;
            this.lblRys_Info_KatSchodow.Text = "00.00";
            this.lblRys_Info_KatSchodow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numMinWysStykuStropowego
            // 
            this.numMinWysStykuStropowego.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.numMinWysStykuStropowego.DecimalPlaces = 1;
            this.numMinWysStykuStropowego.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numMinWysStykuStropowego.Location = new System.Drawing.Point(168, 662);
            this.numMinWysStykuStropowego.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numMinWysStykuStropowego.Name = "numMinWysStykuStropowego";
            this.numMinWysStykuStropowego.Size = new System.Drawing.Size(86, 22);
            this.numMinWysStykuStropowego.TabIndex = 128;
            this.numMinWysStykuStropowego.ValueChanged += new System.EventHandler(this.numMinWysStykuStropowego_ValueChanged);
            // 
            // lblWysStykuStropowego
            // 
            this.lblWysStykuStropowego.AutoSize = true;
            this.lblWysStykuStropowego.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblWysStykuStropowego.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWysStykuStropowego.Location = new System.Drawing.Point(8, 664);
            this.lblWysStykuStropowego.Name = "lblWysStykuStropowego";
            this.lblWysStykuStropowego.Size = new System.Drawing.Size(141, 13);
            this.lblWysStykuStropowego.TabIndex = 127;
            this.lblWysStykuStropowego.Text = "Min. wys. na styku stropu:";
            this.lblWysStykuStropowego.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblGrubBelki_Skrot
            // 
            this.lblGrubBelki_Skrot.AutoSize = true;
            this.lblGrubBelki_Skrot.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblGrubBelki_Skrot.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblGrubBelki_Skrot.Location = new System.Drawing.Point(157, 253);
            this.lblGrubBelki_Skrot.Name = "lblGrubBelki_Skrot";
            this.lblGrubBelki_Skrot.Size = new System.Drawing.Size(24, 13);
            this.lblGrubBelki_Skrot.TabIndex = 129;
            this.lblGrubBelki_Skrot.Text = "Sz :";
            this.lblGrubBelki_Skrot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblWciecieNaStop_Skrot
            // 
            this.lblWciecieNaStop_Skrot.AutoSize = true;
            this.lblWciecieNaStop_Skrot.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblWciecieNaStop_Skrot.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWciecieNaStop_Skrot.Location = new System.Drawing.Point(152, 276);
            this.lblWciecieNaStop_Skrot.Name = "lblWciecieNaStop_Skrot";
            this.lblWciecieNaStop_Skrot.Size = new System.Drawing.Size(29, 13);
            this.lblWciecieNaStop_Skrot.TabIndex = 130;
            this.lblWciecieNaStop_Skrot.Text = "Wz :";
            this.lblWciecieNaStop_Skrot.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // imageListKonstrPol_Rzut
            // 
            this.imageListKonstrPol_Rzut.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListKonstrPol_Rzut.ImageStream")));
            this.imageListKonstrPol_Rzut.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListKonstrPol_Rzut.Images.SetKeyName(0, "KonstrPoliczka_LP.PNG");
            this.imageListKonstrPol_Rzut.Images.SetKeyName(1, "KonstrPoliczka_P.PNG");
            this.imageListKonstrPol_Rzut.Images.SetKeyName(2, "KonstrPoliczka_L.PNG");
            this.imageListKonstrPol_Rzut.Images.SetKeyName(3, "KonstrPoliczka_no.PNG");
            // 
            // imageList_KonstrPol_Widok
            // 
            this.imageList_KonstrPol_Widok.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList_KonstrPol_Widok.ImageStream")));
            this.imageList_KonstrPol_Widok.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList_KonstrPol_Widok.Images.SetKeyName(0, "KonstrPoliczka26.PNG");
            this.imageList_KonstrPol_Widok.Images.SetKeyName(1, "KonstrPoliczka26a.PNG");
            // 
            // frmPropsPoliczki
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 624);
            this.Controls.Add(this.lblWciecieNaStop_Skrot);
            this.Controls.Add(this.lblGrubBelki_Skrot);
            this.Controls.Add(this.numMinWysStykuStropowego);
            this.Controls.Add(this.lblWysStykuStropowego);
            this.Controls.Add(this.lblRys_Info_KatSchodow);
            this.Controls.Add(this.lblRys_Wp);
            this.Controls.Add(this.lblRys_Sp);
            this.Controls.Add(this.lblRys_Info_OdstUkosnyStopKrawDolna);
            this.Controls.Add(this.lblRys_Info_Podstawa);
            this.Controls.Add(this.lblRys_D);
            this.Controls.Add(this.lblRys_C);
            this.Controls.Add(this.lblRys_B);
            this.Controls.Add(this.lblRys_A);
            this.Controls.Add(this.lblRys_Wl);
            this.Controls.Add(this.lblRys_Sl);
            this.Controls.Add(this.chkJednKostrPoliczkow);
            this.Controls.Add(this.numRys_W_WcieciePoliczka);
            this.Controls.Add(this.lblWciecieNaStop);
            this.Controls.Add(this.picKonstrPol_Rzut);
            this.Controls.Add(this.lbl_B);
            this.Controls.Add(this.lbl_A);
            this.Controls.Add(this.lbl_D);
            this.Controls.Add(this.lbl_C);
            this.Controls.Add(this.numRys_B_WysPionPoliczka);
            this.Controls.Add(this.numRys_A_WysPoliczka);
            this.Controls.Add(this.numRys_C_OdstepPionStopKrawGorna);
            this.Controls.Add(this.picKonstrPol_Widok);
            this.Controls.Add(this.tabControlWyborPoliczka);
            this.Controls.Add(this.dkLabelWithLine3);
            this.Controls.Add(this.dkLabelWithLine2);
            this.Controls.Add(this.numWystepGornyPoliczka);
            this.Controls.Add(this.numRys_D_WystepDolnyPoliczka);
            this.Controls.Add(this.numOdstepPoilczkaOdKraw);
            this.Controls.Add(this.numRys_S_GrubPoliczka);
            this.Controls.Add(this.Label19);
            this.Controls.Add(this.txtSzerWSwietlePoliczkow);
            this.Controls.Add(this.lblGrubBelki);
            this.Controls.Add(this.chkPokazPoliczek);
            this.Controls.Add(this.Label24);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.Label40);
            this.Controls.Add(this.chkJednWystepPoliczkow);
            this.Controls.Add(this.panWyborPoliczka);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPropsPoliczki";
            this.Text = "Policzki";
            this.Load += new System.EventHandler(this.frmPropsPoliczki_Load);
            this.panWyborPoliczka.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numRys_S_GrubPoliczka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOdstepPoilczkaOdKraw)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRys_D_WystepDolnyPoliczka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWystepGornyPoliczka)).EndInit();
            this.tabControlWyborPoliczka.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picKonstrPol_Widok)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRys_B_WysPionPoliczka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRys_A_WysPoliczka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRys_C_OdstepPionStopKrawGorna)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKonstrPol_Rzut)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRys_W_WcieciePoliczka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numMinWysStykuStropowego)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.Panel panWyborPoliczka;
        private System.Windows.Forms.RadioButton radPoliczekZewn;
        private System.Windows.Forms.RadioButton radPoliczekWewn;
        internal System.Windows.Forms.Label Label19;
        internal System.Windows.Forms.TextBox txtSzerWSwietlePoliczkow;
        internal System.Windows.Forms.Label lblGrubBelki;
        internal System.Windows.Forms.CheckBox chkPokazPoliczek;
        internal System.Windows.Forms.Label Label24;
        internal System.Windows.Forms.Label Label40;
        internal System.Windows.Forms.CheckBox chkJednWystepPoliczkow;
        private System.Windows.Forms.NumericUpDown numRys_S_GrubPoliczka;
        private System.Windows.Forms.NumericUpDown numOdstepPoilczkaOdKraw;
        private System.Windows.Forms.NumericUpDown numRys_D_WystepDolnyPoliczka;
        private System.Windows.Forms.NumericUpDown numWystepGornyPoliczka;
        internal System.Windows.Forms.Label label1;
        private meldeFen.dkLabelWithLine dkLabelWithLine2;
        private meldeFen.dkLabelWithLine dkLabelWithLine3;
        private System.Windows.Forms.TabControl tabControlWyborPoliczka;
        private System.Windows.Forms.TabPage tabPoliczekZewn;
        private System.Windows.Forms.TabPage tabPoliczekWewn;
        private System.Windows.Forms.PictureBox picKonstrPol_Widok;
        internal System.Windows.Forms.Label lbl_B;
        internal System.Windows.Forms.Label lbl_A;
        internal System.Windows.Forms.Label lbl_D;
        internal System.Windows.Forms.Label lbl_C;
        private System.Windows.Forms.NumericUpDown numRys_B_WysPionPoliczka;
        private System.Windows.Forms.NumericUpDown numRys_A_WysPoliczka;
        private System.Windows.Forms.NumericUpDown numRys_C_OdstepPionStopKrawGorna;
        private System.Windows.Forms.PictureBox picKonstrPol_Rzut;
        private System.Windows.Forms.NumericUpDown numRys_W_WcieciePoliczka;
        internal System.Windows.Forms.Label lblWciecieNaStop;
        internal System.Windows.Forms.CheckBox chkJednKostrPoliczkow;
        internal System.Windows.Forms.Label lblRys_Sl;
        internal System.Windows.Forms.Label lblRys_Wl;
        internal System.Windows.Forms.Label lblRys_A;
        internal System.Windows.Forms.Label lblRys_B;
        internal System.Windows.Forms.Label lblRys_C;
        internal System.Windows.Forms.Label lblRys_D;
        internal System.Windows.Forms.Label lblRys_Info_Podstawa;
        internal System.Windows.Forms.Label lblRys_Info_OdstUkosnyStopKrawDolna;
        internal System.Windows.Forms.Label lblRys_Sp;
        internal System.Windows.Forms.Label lblRys_Wp;
        internal System.Windows.Forms.Label lblRys_Info_KatSchodow;
        private System.Windows.Forms.NumericUpDown numMinWysStykuStropowego;
        internal System.Windows.Forms.Label lblWysStykuStropowego;
        internal System.Windows.Forms.Label lblGrubBelki_Skrot;
        internal System.Windows.Forms.Label lblWciecieNaStop_Skrot;
        private System.Windows.Forms.ImageList imageListKonstrPol_Rzut;
        private System.Windows.Forms.ImageList imageList_KonstrPol_Widok;
    }
}
