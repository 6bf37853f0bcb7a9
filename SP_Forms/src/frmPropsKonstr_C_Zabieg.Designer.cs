namespace SP_Forms
{
    partial class frmPropsKonstr_C_Zabieg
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPropsKonstr_C_Zabieg));
            this.lvSzerStopniZab = new System.Windows.Forms.ListView();
            this.NrStopnia = new System.Windows.Forms.ColumnHeader();
            this.SzerKrawWewn = new System.Windows.Forms.ColumnHeader();
            this.SzerKrawZewn = new System.Windows.Forms.ColumnHeader();
            this.chkPokazSciezkeZabiegu = new System.Windows.Forms.CheckBox();
            this.lblSzerStopniZab = new System.Windows.Forms.Label();
            this.radStopniePrzedZabiegiem = new System.Windows.Forms.RadioButton();
            this.imageListLock = new System.Windows.Forms.ImageList(this.components);
            this.lblStopnieZaZab = new System.Windows.Forms.Label();
            this.lblStopnieZab = new System.Windows.Forms.Label();
            this.radStopnieZaZabiegiem = new System.Windows.Forms.RadioButton();
            this.radStopnieZabiegowe = new System.Windows.Forms.RadioButton();
            this.lblLiczbastopni_Zabieg = new System.Windows.Forms.Label();
            this.lblStopniePrzedZab = new System.Windows.Forms.Label();
            this.lblSzerStopniaZab = new System.Windows.Forms.Label();
            this.lblOdlOdWewnPoliczka = new System.Windows.Forms.Label();
            this.numStopnieZaZabiegiem = new System.Windows.Forms.NumericUpDown();
            this.numStopnieZabiegowe = new System.Windows.Forms.NumericUpDown();
            this.numStopniePrzedZabiegiem = new System.Windows.Forms.NumericUpDown();
            this.numSzerStopniaZabiegowego = new System.Windows.Forms.NumericUpDown();
            this.numOdlegloscOdWewnPoliczka = new System.Windows.Forms.NumericUpDown();
            this.dkLabelWithLine1 = new meldeFen.dkLabelWithLine();
            this.dkLabelWithLine2 = new meldeFen.dkLabelWithLine();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblRys_Rz = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblRys_Sz = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.picStopienZab = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.panStopnie = new System.Windows.Forms.Panel();
            this.picStopniePrzedZab = new System.Windows.Forms.PictureBox();
            this.picStopnieZaZab = new System.Windows.Forms.PictureBox();
            this.picStopnieZab = new System.Windows.Forms.PictureBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.imgListStopnieLewo_sz = new System.Windows.Forms.ImageList(this.components);
            this.imgListStopniePrawo_sz = new System.Windows.Forms.ImageList(this.components);
            this.imgListStopnieLewo_zs = new System.Windows.Forms.ImageList(this.components);
            this.imgListStopniePrawo_zs = new System.Windows.Forms.ImageList(this.components);
            this.imgListStopnieLewo_zz = new System.Windows.Forms.ImageList(this.components);
            this.imgListStopniePrawo_zz = new System.Windows.Forms.ImageList(this.components);
            this.imageListStopienZab = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numStopnieZaZabiegiem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStopnieZabiegowe)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStopniePrzedZabiegiem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSzerStopniaZabiegowego)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOdlegloscOdWewnPoliczka)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStopienZab)).BeginInit();
            this.panStopnie.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStopniePrzedZab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStopnieZaZab)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStopnieZab)).BeginInit();
            this.SuspendLayout();
            // 
            // lvSzerStopniZab
            // 
            this.lvSzerStopniZab.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.NrStopnia,
            this.SzerKrawWewn,
            this.SzerKrawZewn});
            this.lvSzerStopniZab.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lvSzerStopniZab.GridLines = true;
            this.lvSzerStopniZab.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvSzerStopniZab.LabelWrap = false;
            this.lvSzerStopniZab.Location = new System.Drawing.Point(12, 378);
            this.lvSzerStopniZab.MultiSelect = false;
            this.lvSzerStopniZab.Name = "lvSzerStopniZab";
            this.lvSzerStopniZab.Size = new System.Drawing.Size(260, 126);
            this.lvSzerStopniZab.TabIndex = 5;
            this.lvSzerStopniZab.TabStop = false;
            this.lvSzerStopniZab.UseCompatibleStateImageBehavior = false;
            this.lvSzerStopniZab.View = System.Windows.Forms.View.Details;
            // 
            // NrStopnia
            // 
            this.NrStopnia.Text = "Nr";
            this.NrStopnia.Width = 30;
            // 
            // SzerKrawWewn
            // 
            this.SzerKrawWewn.Text = "Kraw. wewnętrzna";
            this.SzerKrawWewn.Width = 112;
            // 
            // SzerKrawZewn
            // 
            this.SzerKrawZewn.Text = "Kraw. zewnętrzna";
            this.SzerKrawZewn.Width = 112;
            // 
            // chkPokazSciezkeZabiegu
            // 
            this.chkPokazSciezkeZabiegu.AutoSize = true;
            this.chkPokazSciezkeZabiegu.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkPokazSciezkeZabiegu.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkPokazSciezkeZabiegu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkPokazSciezkeZabiegu.Location = new System.Drawing.Point(32, 114);
            this.chkPokazSciezkeZabiegu.Name = "chkPokazSciezkeZabiegu";
            this.chkPokazSciezkeZabiegu.Size = new System.Drawing.Size(142, 17);
            this.chkPokazSciezkeZabiegu.TabIndex = 6;
            this.chkPokazSciezkeZabiegu.Text = "Pokaż linię odniesienia";
            this.chkPokazSciezkeZabiegu.Click += new System.EventHandler(this.chkPokazSciezkeZabiegu_Click);
            // 
            // lblSzerStopniZab
            // 
            this.lblSzerStopniZab.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSzerStopniZab.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSzerStopniZab.Location = new System.Drawing.Point(12, 358);
            this.lblSzerStopniZab.Name = "lblSzerStopniZab";
            this.lblSzerStopniZab.Size = new System.Drawing.Size(247, 17);
            this.lblSzerStopniZab.TabIndex = 104;
            this.lblSzerStopniZab.Text = "Szerokości stopni na krawędziach biegu:";
            this.lblSzerStopniZab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radStopniePrzedZabiegiem
            // 
            this.radStopniePrzedZabiegiem.Appearance = System.Windows.Forms.Appearance.Button;
            this.radStopniePrzedZabiegiem.FlatAppearance.BorderSize = 0;
            this.radStopniePrzedZabiegiem.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.radStopniePrzedZabiegiem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radStopniePrzedZabiegiem.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radStopniePrzedZabiegiem.ImageIndex = 0;
            this.radStopniePrzedZabiegiem.ImageList = this.imageListLock;
            this.radStopniePrzedZabiegiem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radStopniePrzedZabiegiem.Location = new System.Drawing.Point(169, 15);
            this.radStopniePrzedZabiegiem.Name = "radStopniePrzedZabiegiem";
            this.radStopniePrzedZabiegiem.Size = new System.Drawing.Size(22, 22);
            this.radStopniePrzedZabiegiem.TabIndex = 101;
            this.radStopniePrzedZabiegiem.TabStop = true;
            this.radStopniePrzedZabiegiem.CheckedChanged += new System.EventHandler(this.radStopniePrzedZabiegiem_CheckedChanged);
            // 
            // imageListLock
            // 
            this.imageListLock.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLock.ImageStream")));
            this.imageListLock.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLock.Images.SetKeyName(0, "lock.png");
            this.imageListLock.Images.SetKeyName(1, "lock_open.png");
            // 
            // lblStopnieZaZab
            // 
            this.lblStopnieZaZab.AutoSize = true;
            this.lblStopnieZaZab.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblStopnieZaZab.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblStopnieZaZab.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStopnieZaZab.Location = new System.Drawing.Point(23, 625);
            this.lblStopnieZaZab.Name = "lblStopnieZaZab";
            this.lblStopnieZaZab.Size = new System.Drawing.Size(96, 13);
            this.lblStopnieZaZab.TabIndex = 92;
            this.lblStopnieZaZab.Text = "powyżej zabiegu:";
            this.lblStopnieZaZab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStopnieZaZab.Visible = false;
            // 
            // lblStopnieZab
            // 
            this.lblStopnieZab.AutoSize = true;
            this.lblStopnieZab.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblStopnieZab.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblStopnieZab.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStopnieZab.Location = new System.Drawing.Point(23, 601);
            this.lblStopnieZab.Name = "lblStopnieZab";
            this.lblStopnieZab.Size = new System.Drawing.Size(74, 13);
            this.lblStopnieZab.TabIndex = 95;
            this.lblStopnieZab.Text = "zabiegowych";
            this.lblStopnieZab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStopnieZab.Visible = false;
            // 
            // radStopnieZaZabiegiem
            // 
            this.radStopnieZaZabiegiem.Appearance = System.Windows.Forms.Appearance.Button;
            this.radStopnieZaZabiegiem.FlatAppearance.BorderSize = 0;
            this.radStopnieZaZabiegiem.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.radStopnieZaZabiegiem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radStopnieZaZabiegiem.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radStopnieZaZabiegiem.ImageIndex = 0;
            this.radStopnieZaZabiegiem.ImageList = this.imageListLock;
            this.radStopnieZaZabiegiem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radStopnieZaZabiegiem.Location = new System.Drawing.Point(169, 103);
            this.radStopnieZaZabiegiem.Name = "radStopnieZaZabiegiem";
            this.radStopnieZaZabiegiem.Size = new System.Drawing.Size(22, 22);
            this.radStopnieZaZabiegiem.TabIndex = 93;
            this.radStopnieZaZabiegiem.TabStop = true;
            this.radStopnieZaZabiegiem.CheckedChanged += new System.EventHandler(this.radStopnieZaZabiegiem_CheckedChanged);
            // 
            // radStopnieZabiegowe
            // 
            this.radStopnieZabiegowe.Appearance = System.Windows.Forms.Appearance.Button;
            this.radStopnieZabiegowe.Checked = true;
            this.radStopnieZabiegowe.FlatAppearance.BorderSize = 0;
            this.radStopnieZabiegowe.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.radStopnieZabiegowe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radStopnieZabiegowe.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radStopnieZabiegowe.ImageIndex = 1;
            this.radStopnieZabiegowe.ImageList = this.imageListLock;
            this.radStopnieZabiegowe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radStopnieZabiegowe.Location = new System.Drawing.Point(169, 59);
            this.radStopnieZabiegowe.Name = "radStopnieZabiegowe";
            this.radStopnieZabiegowe.Size = new System.Drawing.Size(22, 22);
            this.radStopnieZabiegowe.TabIndex = 100;
            this.radStopnieZabiegowe.TabStop = true;
            this.radStopnieZabiegowe.CheckedChanged += new System.EventHandler(this.radStopnieZabiegowe_CheckedChanged);
            // 
            // lblLiczbastopni_Zabieg
            // 
            this.lblLiczbastopni_Zabieg.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblLiczbastopni_Zabieg.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLiczbastopni_Zabieg.Location = new System.Drawing.Point(16, 552);
            this.lblLiczbastopni_Zabieg.Name = "lblLiczbastopni_Zabieg";
            this.lblLiczbastopni_Zabieg.Size = new System.Drawing.Size(247, 17);
            this.lblLiczbastopni_Zabieg.TabIndex = 94;
            this.lblLiczbastopni_Zabieg.Text = "Liczba stopni";
            this.lblLiczbastopni_Zabieg.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblLiczbastopni_Zabieg.Visible = false;
            // 
            // lblStopniePrzedZab
            // 
            this.lblStopniePrzedZab.AutoSize = true;
            this.lblStopniePrzedZab.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lblStopniePrzedZab.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblStopniePrzedZab.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblStopniePrzedZab.Location = new System.Drawing.Point(23, 577);
            this.lblStopniePrzedZab.Name = "lblStopniePrzedZab";
            this.lblStopniePrzedZab.Size = new System.Drawing.Size(89, 13);
            this.lblStopniePrzedZab.TabIndex = 99;
            this.lblStopniePrzedZab.Text = "poniżej zabiegu";
            this.lblStopniePrzedZab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblStopniePrzedZab.Visible = false;
            // 
            // lblSzerStopniaZab
            // 
            this.lblSzerStopniaZab.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSzerStopniaZab.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSzerStopniaZab.Location = new System.Drawing.Point(16, 646);
            this.lblSzerStopniaZab.Name = "lblSzerStopniaZab";
            this.lblSzerStopniaZab.Size = new System.Drawing.Size(135, 28);
            this.lblSzerStopniaZab.TabIndex = 96;
            this.lblSzerStopniaZab.Text = "Szerokość stopnia zabiegowego...:";
            this.lblSzerStopniaZab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblSzerStopniaZab.Visible = false;
            // 
            // lblOdlOdWewnPoliczka
            // 
            this.lblOdlOdWewnPoliczka.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblOdlOdWewnPoliczka.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblOdlOdWewnPoliczka.Location = new System.Drawing.Point(16, 674);
            this.lblOdlOdWewnPoliczka.Name = "lblOdlOdWewnPoliczka";
            this.lblOdlOdWewnPoliczka.Size = new System.Drawing.Size(135, 28);
            this.lblOdlOdWewnPoliczka.TabIndex = 97;
            this.lblOdlOdWewnPoliczka.Text = "... w odległości od wewn. krawędzi biegu:";
            this.lblOdlOdWewnPoliczka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblOdlOdWewnPoliczka.Visible = false;
            // 
            // numStopnieZaZabiegiem
            // 
            this.numStopnieZaZabiegiem.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numStopnieZaZabiegiem.Location = new System.Drawing.Point(90, 103);
            this.numStopnieZaZabiegiem.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numStopnieZaZabiegiem.Name = "numStopnieZaZabiegiem";
            this.numStopnieZaZabiegiem.Size = new System.Drawing.Size(75, 22);
            this.numStopnieZaZabiegiem.TabIndex = 2;
            this.numStopnieZaZabiegiem.ValueChanged += new System.EventHandler(this.numStopnieZaZabiegiem_ValueChanged);
            this.numStopnieZaZabiegiem.Validated += new System.EventHandler(this.numStopnieZaZabiegiem_Validated);
            // 
            // numStopnieZabiegowe
            // 
            this.numStopnieZabiegowe.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numStopnieZabiegowe.Location = new System.Drawing.Point(90, 59);
            this.numStopnieZabiegowe.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numStopnieZabiegowe.Name = "numStopnieZabiegowe";
            this.numStopnieZabiegowe.Size = new System.Drawing.Size(75, 22);
            this.numStopnieZabiegowe.TabIndex = 1;
            this.numStopnieZabiegowe.ValueChanged += new System.EventHandler(this.numStopnieZabiegowe_ValueChanged);
            this.numStopnieZabiegowe.Validated += new System.EventHandler(this.numStopnieZabiegowe_Validated);
            // 
            // numStopniePrzedZabiegiem
            // 
            this.numStopniePrzedZabiegiem.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numStopniePrzedZabiegiem.Location = new System.Drawing.Point(90, 15);
            this.numStopniePrzedZabiegiem.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numStopniePrzedZabiegiem.Name = "numStopniePrzedZabiegiem";
            this.numStopniePrzedZabiegiem.Size = new System.Drawing.Size(75, 22);
            this.numStopniePrzedZabiegiem.TabIndex = 0;
            this.numStopniePrzedZabiegiem.ValueChanged += new System.EventHandler(this.numStopniePrzedZabiegiem_ValueChanged);
            this.numStopniePrzedZabiegiem.Validated += new System.EventHandler(this.numStopniePrzedZabiegiem_Validated);
            // 
            // numSzerStopniaZabiegowego
            // 
            this.numSzerStopniaZabiegowego.DecimalPlaces = 2;
            this.numSzerStopniaZabiegowego.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numSzerStopniaZabiegowego.Location = new System.Drawing.Point(145, 23);
            this.numSzerStopniaZabiegowego.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numSzerStopniaZabiegowego.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSzerStopniaZabiegowego.Name = "numSzerStopniaZabiegowego";
            this.numSzerStopniaZabiegowego.Size = new System.Drawing.Size(75, 22);
            this.numSzerStopniaZabiegowego.TabIndex = 3;
            this.numSzerStopniaZabiegowego.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSzerStopniaZabiegowego.ValueChanged += new System.EventHandler(this.numSzerStopniaZabiegowego_ValueChanged);
            this.numSzerStopniaZabiegowego.Validated += new System.EventHandler(this.numSzerStopniaZabiegowego_Validated);
            // 
            // numOdlegloscOdWewnPoliczka
            // 
            this.numOdlegloscOdWewnPoliczka.DecimalPlaces = 1;
            this.numOdlegloscOdWewnPoliczka.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numOdlegloscOdWewnPoliczka.Location = new System.Drawing.Point(145, 78);
            this.numOdlegloscOdWewnPoliczka.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numOdlegloscOdWewnPoliczka.Name = "numOdlegloscOdWewnPoliczka";
            this.numOdlegloscOdWewnPoliczka.Size = new System.Drawing.Size(75, 22);
            this.numOdlegloscOdWewnPoliczka.TabIndex = 4;
            this.numOdlegloscOdWewnPoliczka.ValueChanged += new System.EventHandler(this.numOdlegloscOdWewnPoliczka_ValueChanged);
            this.numOdlegloscOdWewnPoliczka.Validated += new System.EventHandler(this.numOdlegloscOdWewnPoliczka_Validated);
            // 
            // dkLabelWithLine1
            // 
            this.dkLabelWithLine1.Bevel = true;
            this.dkLabelWithLine1.BevelColor = System.Drawing.Color.White;
            this.dkLabelWithLine1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dkLabelWithLine1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.dkLabelWithLine1.LineColor = System.Drawing.Color.DarkGray;
            this.dkLabelWithLine1.Location = new System.Drawing.Point(12, 340);
            this.dkLabelWithLine1.Name = "dkLabelWithLine1";
            this.dkLabelWithLine1.Size = new System.Drawing.Size(260, 18);
            this.dkLabelWithLine1.TabIndex = 91;
            this.dkLabelWithLine1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dkLabelWithLine2
            // 
            this.dkLabelWithLine2.Bevel = true;
            this.dkLabelWithLine2.BevelColor = System.Drawing.Color.White;
            this.dkLabelWithLine2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dkLabelWithLine2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.dkLabelWithLine2.LineColor = System.Drawing.Color.DarkGray;
            this.dkLabelWithLine2.Location = new System.Drawing.Point(9, 523);
            this.dkLabelWithLine2.Name = "dkLabelWithLine2";
            this.dkLabelWithLine2.Size = new System.Drawing.Size(260, 18);
            this.dkLabelWithLine2.TabIndex = 91;
            this.dkLabelWithLine2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dkLabelWithLine2.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(12, 343);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 105;
            this.label1.Text = "Info";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(9, 525);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 106;
            this.label2.Text = "Opcje";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Visible = false;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lblRys_Rz);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.lblRys_Sz);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.picStopienZab);
            this.panel1.Controls.Add(this.chkPokazSciezkeZabiegu);
            this.panel1.Controls.Add(this.numSzerStopniaZabiegowego);
            this.panel1.Controls.Add(this.numOdlegloscOdWewnPoliczka);
            this.panel1.Location = new System.Drawing.Point(9, 197);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(266, 143);
            this.panel1.TabIndex = 182;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(112, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(27, 15);
            this.label6.TabIndex = 177;
            this.label6.Text = "Sz :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(112, 79);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 15);
            this.label5.TabIndex = 176;
            this.label5.Text = "Lz :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_Rz
            // 
            this.lblRys_Rz.AutoSize = true;
            this.lblRys_Rz.BackColor = System.Drawing.Color.Transparent;
            this.lblRys_Rz.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_Rz.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_Rz.Location = new System.Drawing.Point(57, 82);
            this.lblRys_Rz.Name = "lblRys_Rz";
            this.lblRys_Rz.Size = new System.Drawing.Size(20, 15);
            this.lblRys_Rz.TabIndex = 175;
            this.lblRys_Rz.Text = "Lz";
            this.lblRys_Rz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(113, 58);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(144, 13);
            this.label3.TabIndex = 97;
            this.label3.Text = "Odstęp od krawędzi biegu";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRys_Sz
            // 
            this.lblRys_Sz.AutoSize = true;
            this.lblRys_Sz.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_Sz.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_Sz.Location = new System.Drawing.Point(30, 20);
            this.lblRys_Sz.Name = "lblRys_Sz";
            this.lblRys_Sz.Size = new System.Drawing.Size(21, 15);
            this.lblRys_Sz.TabIndex = 174;
            this.lblRys_Sz.Text = "Sz";
            this.lblRys_Sz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(113, 3);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(103, 13);
            this.label4.TabIndex = 96;
            this.label4.Text = "Szerokość stopnia ";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // picStopienZab
            // 
            this.picStopienZab.Image = ((System.Drawing.Image)(resources.GetObject("picStopienZab.Image")));
            this.picStopienZab.Location = new System.Drawing.Point(20, 6);
            this.picStopienZab.Name = "picStopienZab";
            this.picStopienZab.Size = new System.Drawing.Size(76, 98);
            this.picStopienZab.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picStopienZab.TabIndex = 114;
            this.picStopienZab.TabStop = false;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(9, 175);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(247, 17);
            this.label7.TabIndex = 181;
            this.label7.Text = "Stopnie zabiegowe:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // panStopnie
            // 
            this.panStopnie.Controls.Add(this.picStopniePrzedZab);
            this.panStopnie.Controls.Add(this.picStopnieZaZab);
            this.panStopnie.Controls.Add(this.picStopnieZab);
            this.panStopnie.Controls.Add(this.label8);
            this.panStopnie.Controls.Add(this.radStopniePrzedZabiegiem);
            this.panStopnie.Controls.Add(this.label9);
            this.panStopnie.Controls.Add(this.label10);
            this.panStopnie.Controls.Add(this.radStopnieZaZabiegiem);
            this.panStopnie.Controls.Add(this.radStopnieZabiegowe);
            this.panStopnie.Controls.Add(this.numStopniePrzedZabiegiem);
            this.panStopnie.Controls.Add(this.numStopnieZabiegowe);
            this.panStopnie.Controls.Add(this.numStopnieZaZabiegiem);
            this.panStopnie.Location = new System.Drawing.Point(9, 33);
            this.panStopnie.Name = "panStopnie";
            this.panStopnie.Size = new System.Drawing.Size(260, 134);
            this.panStopnie.TabIndex = 180;
            // 
            // picStopniePrzedZab
            // 
            this.picStopniePrzedZab.Image = ((System.Drawing.Image)(resources.GetObject("picStopniePrzedZab.Image")));
            this.picStopniePrzedZab.Location = new System.Drawing.Point(34, 3);
            this.picStopniePrzedZab.Name = "picStopniePrzedZab";
            this.picStopniePrzedZab.Size = new System.Drawing.Size(48, 38);
            this.picStopniePrzedZab.TabIndex = 109;
            this.picStopniePrzedZab.TabStop = false;
            // 
            // picStopnieZaZab
            // 
            this.picStopnieZaZab.Image = ((System.Drawing.Image)(resources.GetObject("picStopnieZaZab.Image")));
            this.picStopnieZaZab.Location = new System.Drawing.Point(34, 91);
            this.picStopnieZaZab.Name = "picStopnieZaZab";
            this.picStopnieZaZab.Size = new System.Drawing.Size(48, 38);
            this.picStopnieZaZab.TabIndex = 111;
            this.picStopnieZaZab.TabStop = false;
            // 
            // picStopnieZab
            // 
            this.picStopnieZab.Image = ((System.Drawing.Image)(resources.GetObject("picStopnieZab.Image")));
            this.picStopnieZab.Location = new System.Drawing.Point(34, 47);
            this.picStopnieZab.Name = "picStopnieZab";
            this.picStopnieZab.Size = new System.Drawing.Size(48, 38);
            this.picStopnieZab.TabIndex = 110;
            this.picStopnieZab.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label8.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(86, -1);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 13);
            this.label8.TabIndex = 99;
            this.label8.Text = "przed zabiegiem";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label9.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(86, 43);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(74, 13);
            this.label9.TabIndex = 95;
            this.label9.Text = "zabiegowych";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.label10.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(87, 87);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(73, 13);
            this.label10.TabIndex = 92;
            this.label10.Text = "za zabiegiem";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label11.Location = new System.Drawing.Point(9, 9);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(247, 17);
            this.label11.TabIndex = 179;
            this.label11.Text = "Liczba stopni:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // imgListStopnieLewo_sz
            // 
            this.imgListStopnieLewo_sz.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListStopnieLewo_sz.ImageStream")));
            this.imgListStopnieLewo_sz.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListStopnieLewo_sz.Images.SetKeyName(0, "CLspozab_ZaSpocz.png");
            this.imgListStopnieLewo_sz.Images.SetKeyName(1, "CLspozab_Zab.PNG");
            this.imgListStopnieLewo_sz.Images.SetKeyName(2, "CLspozab_ZaZab.PNG");
            // 
            // imgListStopniePrawo_sz
            // 
            this.imgListStopniePrawo_sz.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListStopniePrawo_sz.ImageStream")));
            this.imgListStopniePrawo_sz.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListStopniePrawo_sz.Images.SetKeyName(0, "CPspozab_ZaSpocz.PNG");
            this.imgListStopniePrawo_sz.Images.SetKeyName(1, "CPspozab_Zab.PNG");
            this.imgListStopniePrawo_sz.Images.SetKeyName(2, "CPspozab_ZaZab.PNG");
            // 
            // imgListStopnieLewo_zs
            // 
            this.imgListStopnieLewo_zs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListStopnieLewo_zs.ImageStream")));
            this.imgListStopnieLewo_zs.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListStopnieLewo_zs.Images.SetKeyName(0, "CLzabspo_PrzedZab.png");
            this.imgListStopnieLewo_zs.Images.SetKeyName(1, "CLzabspo_Zab.PNG");
            this.imgListStopnieLewo_zs.Images.SetKeyName(2, "CLzabspo_ZaZab.PNG");
            // 
            // imgListStopniePrawo_zs
            // 
            this.imgListStopniePrawo_zs.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListStopniePrawo_zs.ImageStream")));
            this.imgListStopniePrawo_zs.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListStopniePrawo_zs.Images.SetKeyName(0, "CPzabspo_PrzedZab.PNG");
            this.imgListStopniePrawo_zs.Images.SetKeyName(1, "CPzabspo_Zab.PNG");
            this.imgListStopniePrawo_zs.Images.SetKeyName(2, "CPzabspo_ZaZab.PNG");
            // 
            // imgListStopnieLewo_zz
            // 
            this.imgListStopnieLewo_zz.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListStopnieLewo_zz.ImageStream")));
            this.imgListStopnieLewo_zz.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListStopnieLewo_zz.Images.SetKeyName(0, "CLzabzab_PrzedZab.png");
            this.imgListStopnieLewo_zz.Images.SetKeyName(1, "CLzabzab_Zab.PNG");
            this.imgListStopnieLewo_zz.Images.SetKeyName(2, "CLzabzab_ZaZab.PNG");
            this.imgListStopnieLewo_zz.Images.SetKeyName(3, "CLzabzab_Zab2.PNG");
            this.imgListStopnieLewo_zz.Images.SetKeyName(4, "CLzabzab_ZaZab2.PNG");
            // 
            // imgListStopniePrawo_zz
            // 
            this.imgListStopniePrawo_zz.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListStopniePrawo_zz.ImageStream")));
            this.imgListStopniePrawo_zz.TransparentColor = System.Drawing.Color.Transparent;
            this.imgListStopniePrawo_zz.Images.SetKeyName(0, "CPzabzab_PrzedZab.PNG");
            this.imgListStopniePrawo_zz.Images.SetKeyName(1, "CPzabzab_Zab.PNG");
            this.imgListStopniePrawo_zz.Images.SetKeyName(2, "CPzabzab_ZaZab.png");
            this.imgListStopniePrawo_zz.Images.SetKeyName(3, "CPzabzab_Zab2.PNG");
            this.imgListStopniePrawo_zz.Images.SetKeyName(4, "CPzabzab_ZaZab2.PNG");
            // 
            // imageListStopienZab
            // 
            this.imageListStopienZab.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListStopienZab.ImageStream")));
            this.imageListStopienZab.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListStopienZab.Images.SetKeyName(0, "CP_Zab1a.PNG");
            this.imageListStopienZab.Images.SetKeyName(1, "CP_Zab2a.PNG");
            this.imageListStopienZab.Images.SetKeyName(2, "CL_Zab1a.PNG");
            this.imageListStopienZab.Images.SetKeyName(3, "CL_Zab2a.PNG");
            // 
            // frmPropsKonstr_C_Zabieg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(282, 517);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.panStopnie);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lvSzerStopniZab);
            this.Controls.Add(this.lblSzerStopniZab);
            this.Controls.Add(this.lblStopnieZaZab);
            this.Controls.Add(this.lblStopnieZab);
            this.Controls.Add(this.lblLiczbastopni_Zabieg);
            this.Controls.Add(this.lblStopniePrzedZab);
            this.Controls.Add(this.lblSzerStopniaZab);
            this.Controls.Add(this.lblOdlOdWewnPoliczka);
            this.Controls.Add(this.dkLabelWithLine2);
            this.Controls.Add(this.dkLabelWithLine1);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPropsKonstr_C_Zabieg";
            this.Text = "frmBasicProps";
            this.Load += new System.EventHandler(this.frmPropsKonstr_C_Zabieg_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numStopnieZaZabiegiem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStopnieZabiegowe)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numStopniePrzedZabiegiem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSzerStopniaZabiegowego)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOdlegloscOdWewnPoliczka)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStopienZab)).EndInit();
            this.panStopnie.ResumeLayout(false);
            this.panStopnie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picStopniePrzedZab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStopnieZaZab)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picStopnieZab)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        internal System.Windows.Forms.ListView lvSzerStopniZab;
        internal System.Windows.Forms.ColumnHeader NrStopnia;
        internal System.Windows.Forms.ColumnHeader SzerKrawWewn;
        internal System.Windows.Forms.ColumnHeader SzerKrawZewn;
        internal System.Windows.Forms.CheckBox chkPokazSciezkeZabiegu;
        internal System.Windows.Forms.Label lblSzerStopniZab;
        internal System.Windows.Forms.RadioButton radStopniePrzedZabiegiem;
        internal System.Windows.Forms.Label lblStopnieZaZab;
        internal System.Windows.Forms.Label lblStopnieZab;
        internal System.Windows.Forms.RadioButton radStopnieZaZabiegiem;
        internal System.Windows.Forms.RadioButton radStopnieZabiegowe;
        internal System.Windows.Forms.Label lblLiczbastopni_Zabieg;
        internal System.Windows.Forms.Label lblStopniePrzedZab;
        private System.Windows.Forms.Label lblSzerStopniaZab;
        private System.Windows.Forms.Label lblOdlOdWewnPoliczka;
        private System.Windows.Forms.NumericUpDown numStopnieZaZabiegiem;
        private System.Windows.Forms.NumericUpDown numStopnieZabiegowe;
        private System.Windows.Forms.NumericUpDown numStopniePrzedZabiegiem;
        private System.Windows.Forms.NumericUpDown numSzerStopniaZabiegowego;
        private System.Windows.Forms.NumericUpDown numOdlegloscOdWewnPoliczka;
        private meldeFen.dkLabelWithLine dkLabelWithLine1;
        private meldeFen.dkLabelWithLine dkLabelWithLine2;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Label label2;
        private System.Windows.Forms.Panel panel1;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label label5;
        internal System.Windows.Forms.Label lblRys_Rz;
        private System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label lblRys_Sz;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox picStopienZab;
        internal System.Windows.Forms.Label label7;
        private System.Windows.Forms.Panel panStopnie;
        private System.Windows.Forms.PictureBox picStopniePrzedZab;
        private System.Windows.Forms.PictureBox picStopnieZaZab;
        private System.Windows.Forms.PictureBox picStopnieZab;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.Label label9;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.Label label11;
        internal System.Windows.Forms.ImageList imageListLock;
        internal System.Windows.Forms.ImageList imgListStopnieLewo_sz;
        internal System.Windows.Forms.ImageList imgListStopniePrawo_sz;
        internal System.Windows.Forms.ImageList imgListStopnieLewo_zs;
        internal System.Windows.Forms.ImageList imgListStopniePrawo_zs;
        internal System.Windows.Forms.ImageList imgListStopnieLewo_zz;
        internal System.Windows.Forms.ImageList imgListStopniePrawo_zz;
        internal System.Windows.Forms.ImageList imageListStopienZab;
    }
}
