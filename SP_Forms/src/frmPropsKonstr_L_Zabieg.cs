/*
 * Edits the step counts, winder width, edge offset and path flag of the first turn of the first
 * run, shown as a borderless docked panel. DoPage copies Zabiegi[0] into the controls, applies the
 * lock state and picks left- or right-hand pictures from KierunekBiegu. A user edit reaches the
 * matching Validated handler, either on leaving the field or through the ValueChanged handler
 * while the field has focus. The count handlers clamp the entry, give the remainder to the other
 * unlocked count, then raise Changed through OnChanged. The lock radio buttons decide which count
 * stays fixed, and their handlers refresh the lock images, Enabled states and spin steps. The edit
 * handlers share the data field, which SetData replaces and forwards to the forms in
 * liDockedForms.
 */
using System.ComponentModel;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

namespace SP_Forms
{
    /// <summary>
    /// Docked panel that edits the first turn (Zabiegi[0]) of the first run (Biegi[0]) of the stair
    /// data. The three lock radio buttons all sit in panStopnie, which keeps them mutually
    /// exclusive. Moving one to another container would allow two locks, or none.
    /// </summary>
    public class frmPropsKonstr_L_Zabieg : Form, IDockableForm
    {
        #region Obsługa kontrolek
        /// <summary>
        /// Three-column table of step widths on the inner and outer run edge;
        /// Odswiez_lvSzerStopniZab clears its items at the end of DoPage, and TabStop is off so it
        /// is skipped when tabbing.
        /// </summary>
        internal ListView lvSzerStopniZab;
        /// <summary>
        /// Pictures for a left-hand stair, by their key names index 0 before the turn, 1 the
        /// winders and 2 after the turn, matching the three rows of panStopnie; DoPage copies them
        /// for Lewoskretne.
        /// </summary>
        internal ImageList imgListStopnieLewo;
        /// <summary>
        /// Written back to PokazSciezke from its Click handler, not from CheckedChanged.
        /// </summary>
        internal CheckBox chkPokazSciezkeZabiegu;
        internal Label lblSzerStopniZab;
        internal ColumnHeader NrStopnia;
        internal ColumnHeader SzerKrawWewn;
        internal ColumnHeader SzerKrawZewn;
        internal Label lblStopnieZaZab;
        internal Label lblStopnieZab;
        /// <summary>
        /// Lock button for the winder count; it is the one checked in the designer, so the winder
        /// count starts out locked.
        /// </summary>
        internal RadioButton radStopnieZabiegowe;
        internal Label lblLiczbastopni_Zabieg;
        internal Label lblStopniePrzedZab;
        private Label lblSzerStopniaZab;
        private Label lblOdlOdWewnPoliczka;
        private NumericUpDown numStopnieZaZabiegiem;
        private NumericUpDown numStopnieZabiegowe;
        private NumericUpDown numStopniePrzedZabiegiem;
        private NumericUpDown numSzerStopniaZabiegowego;
        /// <summary>
        /// Its stored value is capped at the run width in numOdlegloscOdWewnPoliczka_Validated.
        /// </summary>
        private NumericUpDown numOdlegloscOdWewnPoliczka;
        internal RadioButton radStopniePrzedZabiegiem;
        private PictureBox picStopniePrzedZab;
        internal RadioButton radStopnieZaZabiegiem;
        private PictureBox picStopnieZab;
        private PictureBox picStopnieZaZab;
        /// <summary>
        /// By key name, index 0 is the closed lock and index 1 the open one; UstawBlokadyPol and
        /// the designer ImageIndex values depend on this order.
        /// </summary>
        internal ImageList imageListLock;
        private Panel panStopnie;
        internal Label label3;
        /// <summary>
        /// Right-hand counterpart of imgListStopnieLewo with the same index order, used by DoPage
        /// for Prawoskretne.
        /// </summary>
        internal ImageList imgListStopniePrawo;
        private PictureBox picStopienZab;
        internal Label lblRys_Sz;
        internal Label lblRys_Rz;
        internal Label label5;
        internal Label label6;
        private Panel panel1;
        /// <summary>
        /// Index 0 holds the winder step picture for a right-hand stair and index 1 for a left-hand
        /// one; DoPage picks between them in the direction switch.
        /// </summary>
        internal ImageList imageListStopienZab;

        /// <summary>
        /// Owns the four image lists created with it in InitializeComponent, so disposing it
        /// releases them together with the form.
        /// </summary>
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose; on the finalizer path disposing
            // is false and managed objects are left alone.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Runs on both paths, and on an explicit Dispose the base form also disposes its child
            // controls.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Counts have a Maximum of 1000000 and the default Minimum of 0. The width has Minimum and
        /// initial Value of 1, with 2 decimals; the offset has 1 decimal.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmPropsKonstr_L_Zabieg));
            lvSzerStopniZab = new ListView();
            NrStopnia = new ColumnHeader();
            SzerKrawWewn = new ColumnHeader();
            SzerKrawZewn = new ColumnHeader();
            chkPokazSciezkeZabiegu = new CheckBox();
            lblSzerStopniZab = new Label();
            radStopniePrzedZabiegiem = new RadioButton();
            imageListLock = new ImageList(components);
            lblStopnieZaZab = new Label();
            lblStopnieZab = new Label();
            radStopnieZaZabiegiem = new RadioButton();
            radStopnieZabiegowe = new RadioButton();
            lblLiczbastopni_Zabieg = new Label();
            lblStopniePrzedZab = new Label();
            lblSzerStopniaZab = new Label();
            lblOdlOdWewnPoliczka = new Label();
            numStopnieZaZabiegiem = new NumericUpDown();
            numStopnieZabiegowe = new NumericUpDown();
            numStopniePrzedZabiegiem = new NumericUpDown();
            numSzerStopniaZabiegowego = new NumericUpDown();
            numOdlegloscOdWewnPoliczka = new NumericUpDown();
            picStopniePrzedZab = new PictureBox();
            imgListStopnieLewo = new ImageList(components);
            picStopnieZab = new PictureBox();
            picStopnieZaZab = new PictureBox();
            panStopnie = new Panel();
            label3 = new Label();
            imgListStopniePrawo = new ImageList(components);
            picStopienZab = new PictureBox();
            lblRys_Sz = new Label();
            lblRys_Rz = new Label();
            label5 = new Label();
            label6 = new Label();
            panel1 = new Panel();
            imageListStopienZab = new ImageList(components);
            ((ISupportInitialize)(numStopnieZaZabiegiem)).BeginInit();
            ((ISupportInitialize)(numStopnieZabiegowe)).BeginInit();
            ((ISupportInitialize)(numStopniePrzedZabiegiem)).BeginInit();
            ((ISupportInitialize)(numSzerStopniaZabiegowego)).BeginInit();
            ((ISupportInitialize)(numOdlegloscOdWewnPoliczka)).BeginInit();
            ((ISupportInitialize)(picStopniePrzedZab)).BeginInit();
            ((ISupportInitialize)(picStopnieZab)).BeginInit();
            ((ISupportInitialize)(picStopnieZaZab)).BeginInit();
            panStopnie.SuspendLayout();
            ((ISupportInitialize)(picStopienZab)).BeginInit(); panel1.SuspendLayout(); SuspendLayout();
            // 
            // lvSzerStopniZab
            // 
            lvSzerStopniZab.Columns.AddRange(new ColumnHeader[] { NrStopnia, SzerKrawWewn, SzerKrawZewn });
            lvSzerStopniZab.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(238));
            lvSzerStopniZab.GridLines = true;
            lvSzerStopniZab.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            lvSzerStopniZab.LabelWrap = false;
            lvSzerStopniZab.Location = new Point(13, 358);
            lvSzerStopniZab.MultiSelect = false;
            lvSzerStopniZab.Name = "lvSzerStopniZab";
            lvSzerStopniZab.Size = new Size(260, 126);
            lvSzerStopniZab.TabIndex = 5;
            lvSzerStopniZab.TabStop = false;
            lvSzerStopniZab.UseCompatibleStateImageBehavior = false;
            lvSzerStopniZab.View = View.Details;
            // 
            // NrStopnia
            // 
            NrStopnia.Text = "Nr";
            NrStopnia.Width = 30;
            // 
            // SzerKrawWewn
            // 
            SzerKrawWewn.Text = "Kraw. wewnętrzna";
            SzerKrawWewn.Width = 112;
            // 
            // SzerKrawZewn
            // 
            SzerKrawZewn.Text = "Kraw. zewnętrzna";
            SzerKrawZewn.Width = 112;
            // 
            // chkPokazSciezkeZabiegu
            // 
            chkPokazSciezkeZabiegu.AutoSize = true;
            chkPokazSciezkeZabiegu.FlatStyle = FlatStyle.Popup;
            chkPokazSciezkeZabiegu.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(238));
            chkPokazSciezkeZabiegu.ImeMode = ImeMode.NoControl;
            chkPokazSciezkeZabiegu.Location = new Point(32, 114);
            chkPokazSciezkeZabiegu.Name = "chkPokazSciezkeZabiegu";
            chkPokazSciezkeZabiegu.Size = new Size(142, 17);
            chkPokazSciezkeZabiegu.TabIndex = 6;
            chkPokazSciezkeZabiegu.Text = "Pokaż linię odniesienia";
            chkPokazSciezkeZabiegu.Click += chkPokazSciezkeZabiegu_Click;
            // 
            // lblSzerStopniZab
            // 
            lblSzerStopniZab.AutoSize = true;
            lblSzerStopniZab.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(238));
            lblSzerStopniZab.ImeMode = ImeMode.NoControl;
            lblSzerStopniZab.Location = new Point(10, 342);
            lblSzerStopniZab.Name = "lblSzerStopniZab";
            lblSzerStopniZab.Size = new Size(213, 13);
            lblSzerStopniZab.TabIndex = 104;
            lblSzerStopniZab.Text = "Szerokości stopni na krawędziach biegu";
            lblSzerStopniZab.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // radStopniePrzedZabiegiem
            // 
            radStopniePrzedZabiegiem.Appearance = Appearance.Button;
            radStopniePrzedZabiegiem.FlatAppearance.BorderSize = 0;
            radStopniePrzedZabiegiem.FlatAppearance.CheckedBackColor = SystemColors.Control;
            radStopniePrzedZabiegiem.FlatStyle = FlatStyle.Flat;
            radStopniePrzedZabiegiem.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(238));
            radStopniePrzedZabiegiem.ImageIndex = 1;
            radStopniePrzedZabiegiem.ImageList = imageListLock;
            radStopniePrzedZabiegiem.ImeMode = ImeMode.NoControl;
            radStopniePrzedZabiegiem.Location = new Point(169, 15);
            radStopniePrzedZabiegiem.Name = "radStopniePrzedZabiegiem";
            radStopniePrzedZabiegiem.Size =new Size(22, 22);
            radStopniePrzedZabiegiem.TabIndex = 101;
            radStopniePrzedZabiegiem.CheckedChanged += radStopniePrzedZabiegiem_L_CheckedChanged;
            // 
            // imageListLock
            // 
            imageListLock.ImageStream = (ImageListStreamer)resources.GetObject("imageListLock.ImageStream");
            imageListLock.TransparentColor = Color.Transparent;
            imageListLock.Images.SetKeyName(0, "lock.png");
            imageListLock.Images.SetKeyName(1, "lock_open.png");
            // 
            // lblStopnieZaZab
            // 
            lblStopnieZaZab.AutoSize = true;
            lblStopnieZaZab.FlatStyle = FlatStyle.Popup;
            lblStopnieZaZab.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(238));
            lblStopnieZaZab.ImeMode = ImeMode.NoControl;
            lblStopnieZaZab.Location = new Point(87, 87);
            lblStopnieZaZab.Name = "lblStopnieZaZab";
            lblStopnieZaZab.Size = new Size(73, 13);
            lblStopnieZaZab.TabIndex = 92;
            lblStopnieZaZab.Text = "za zabiegiem";
            lblStopnieZaZab.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblStopnieZab
            // 
            lblStopnieZab.AutoSize = true;
            lblStopnieZab.FlatStyle = FlatStyle.Popup;
            lblStopnieZab.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(238));
            lblStopnieZab.ImeMode = ImeMode.NoControl;
            lblStopnieZab.Location = new Point(86, 43);
            lblStopnieZab.Name = "lblStopnieZab";
            lblStopnieZab.Size = new Size(74, 13);
            lblStopnieZab.TabIndex = 95;
            lblStopnieZab.Text = "zabiegowych";
            lblStopnieZab.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // radStopnieZaZabiegiem
            // 
            radStopnieZaZabiegiem.Appearance = Appearance.Button;
            radStopnieZaZabiegiem.FlatAppearance.BorderSize = 0;
            radStopnieZaZabiegiem.FlatAppearance.CheckedBackColor = SystemColors.Control;
            radStopnieZaZabiegiem.FlatStyle = FlatStyle.Flat;
            radStopnieZaZabiegiem.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(238));
            radStopnieZaZabiegiem.ImageIndex = 1;
            radStopnieZaZabiegiem.ImageList = imageListLock;
            radStopnieZaZabiegiem.ImeMode = ImeMode.NoControl;
            radStopnieZaZabiegiem.Location = new Point(169, 103);
            radStopnieZaZabiegiem.Name = "radStopnieZaZabiegiem";
            radStopnieZaZabiegiem.Size =new Size(22, 22);
            radStopnieZaZabiegiem.TabIndex = 93;
            radStopnieZaZabiegiem.CheckedChanged += radStopnieZaZabiegiem_L_CheckedChanged;
            // 
            // radStopnieZabiegowe
            // 
            radStopnieZabiegowe.Appearance = Appearance.Button;
            radStopnieZabiegowe.Checked = true;
            radStopnieZabiegowe.FlatAppearance.BorderSize = 0;
            radStopnieZabiegowe.FlatAppearance.CheckedBackColor = SystemColors.Control;
            radStopnieZabiegowe.FlatStyle = FlatStyle.Flat;
            radStopnieZabiegowe.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(238));
            radStopnieZabiegowe.ImageIndex = 0;
            radStopnieZabiegowe.ImageList = imageListLock;
            radStopnieZabiegowe.ImeMode = ImeMode.NoControl;
            radStopnieZabiegowe.Location = new Point(169, 59);
            radStopnieZabiegowe.Name = "radStopnieZabiegowe";
            radStopnieZabiegowe.Size =new Size(22, 22);
            radStopnieZabiegowe.TabIndex = 100;
            radStopnieZabiegowe.TabStop = true;
            radStopnieZabiegowe.CheckedChanged += radStopnieZabiegowe_L_CheckedChanged;
            // 
            // lblLiczbastopni_Zabieg
            // 
            lblLiczbastopni_Zabieg.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(238));
            lblLiczbastopni_Zabieg.ImeMode = ImeMode.NoControl;
            lblLiczbastopni_Zabieg.Location = new Point(10, 8);
            lblLiczbastopni_Zabieg.Name = "lblLiczbastopni_Zabieg";
            lblLiczbastopni_Zabieg.Size = new Size(247, 17);
            lblLiczbastopni_Zabieg.TabIndex = 94;
            lblLiczbastopni_Zabieg.Text = "Liczba stopni:";
            lblLiczbastopni_Zabieg.TextAlign = ContentAlignment.BottomLeft;
            // 
            // lblStopniePrzedZab
            // 
            lblStopniePrzedZab.AutoSize = true;
            lblStopniePrzedZab.FlatStyle = FlatStyle.Popup;
            lblStopniePrzedZab.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(238));
            lblStopniePrzedZab.ImeMode = ImeMode.NoControl;
            lblStopniePrzedZab.Location = new Point(86, -1);
            lblStopniePrzedZab.Name = "lblStopniePrzedZab";
            lblStopniePrzedZab.Size = new Size(91, 13);
            lblStopniePrzedZab.TabIndex = 99;
            lblStopniePrzedZab.Text = "przed zabiegiem";
            lblStopniePrzedZab.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblSzerStopniaZab
            // 
            lblSzerStopniaZab.AutoSize = true;
            lblSzerStopniaZab.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(238));
            lblSzerStopniaZab.ImeMode = ImeMode.NoControl;
            lblSzerStopniaZab.Location = new Point(113, 3);
            lblSzerStopniaZab.Name = "lblSzerStopniaZab";
            lblSzerStopniaZab.Size = new Size(103, 13);
            lblSzerStopniaZab.TabIndex = 96;
            lblSzerStopniaZab.Text = "Szerokość stopnia ";
            lblSzerStopniaZab.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblOdlOdWewnPoliczka
            // 
            lblOdlOdWewnPoliczka.AutoSize = true;
            lblOdlOdWewnPoliczka.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(238));
            lblOdlOdWewnPoliczka.ImeMode = ImeMode.NoControl;
            lblOdlOdWewnPoliczka.Location = new Point(113, 58);
            lblOdlOdWewnPoliczka.Name = "lblOdlOdWewnPoliczka";
            lblOdlOdWewnPoliczka.Size = new Size(144, 13);
            lblOdlOdWewnPoliczka.TabIndex = 97;
            lblOdlOdWewnPoliczka.Text = "Odstęp od krawędzi biegu";
            lblOdlOdWewnPoliczka.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numStopnieZaZabiegiem
            // 
            numStopnieZaZabiegiem.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(238));
            numStopnieZaZabiegiem.Location = new Point(89, 103);
            numStopnieZaZabiegiem.Maximum = new decimal(new[] { 1000000, 0, 0, 0 });
            numStopnieZaZabiegiem.Name = "numStopnieZaZabiegiem";
            numStopnieZaZabiegiem.Size = new Size(74, 22);
            numStopnieZaZabiegiem.TabIndex = 2;
            numStopnieZaZabiegiem.ValueChanged += numStopnieZaZabiegiem_ValueChanged;
            numStopnieZaZabiegiem.Validated += numStopnieZaZabiegiem_Validated;
            // 
            // numStopnieZabiegowe
            // 
            numStopnieZabiegowe.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(238));
            numStopnieZabiegowe.Location = new Point(89, 59);
            numStopnieZabiegowe.Maximum = new decimal(new[] { 1000000, 0, 0, 0 });
            numStopnieZabiegowe.Name = "numStopnieZabiegowe";
            numStopnieZabiegowe.Size = new Size(74, 22);
            numStopnieZabiegowe.TabIndex = 1;
            numStopnieZabiegowe.ValueChanged += numStopnieZabiegowe_ValueChanged;
            numStopnieZabiegowe.Validated += numStopnieZabiegowe_Validated;
            // 
            // numStopniePrzedZabiegiem
            // 
            numStopniePrzedZabiegiem.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(238));
            numStopniePrzedZabiegiem.Location = new Point(88, 15);
            numStopniePrzedZabiegiem.Maximum = new decimal(new[] { 1000000, 0, 0, 0 });
            numStopniePrzedZabiegiem.Name = "numStopniePrzedZabiegiem";
            numStopniePrzedZabiegiem.Size = new Size(75, 22);
            numStopniePrzedZabiegiem.TabIndex = 0;
            numStopniePrzedZabiegiem.ValueChanged += numStopniePrzedZabiegiem_ValueChanged;
            numStopniePrzedZabiegiem.Validated += numStopniePrzedZabiegiem_Validated;
            // 
            // numSzerStopniaZabiegowego
            // 
            numSzerStopniaZabiegowego.DecimalPlaces = 2;
            numSzerStopniaZabiegowego.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(238));
            numSzerStopniaZabiegowego.Location = new Point(145, 23);
            numSzerStopniaZabiegowego.Maximum = new decimal(new[] { 1000000, 0, 0, 0 });
            numSzerStopniaZabiegowego.Minimum = new decimal(new[] { 1, 0, 0, 0 });
            numSzerStopniaZabiegowego.Name = "numSzerStopniaZabiegowego";
            numSzerStopniaZabiegowego.Size = new Size(74, 22);
            numSzerStopniaZabiegowego.TabIndex = 3;
            numSzerStopniaZabiegowego.Value = new decimal(new[] { 1, 0, 0, 0 });
            numSzerStopniaZabiegowego.ValueChanged += numSzerStopniaZabiegowego_ValueChanged;
            numSzerStopniaZabiegowego.Validated += numSzerStopniaZabiegowego_Validated;
            // 
            // numOdlegloscOdWewnPoliczka
            // 
            numOdlegloscOdWewnPoliczka.DecimalPlaces = 1;
            numOdlegloscOdWewnPoliczka.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(238));
            numOdlegloscOdWewnPoliczka.Location = new Point(145, 78);
            numOdlegloscOdWewnPoliczka.Maximum = new decimal(new[] { 1000000, 0, 0, 0 });
            numOdlegloscOdWewnPoliczka.Name = "numOdlegloscOdWewnPoliczka";
            numOdlegloscOdWewnPoliczka.Size = new Size(74, 22);
            numOdlegloscOdWewnPoliczka.TabIndex = 4;
            numOdlegloscOdWewnPoliczka.ValueChanged += numOdlegloscOdWewnPoliczka_ValueChanged;
            numOdlegloscOdWewnPoliczka.Validated += numOdlegloscOdWewnPoliczka_Validated;
            // 
            // picStopniePrzedZab
            // 
            picStopniePrzedZab.Image = (Image)resources.GetObject("picStopniePrzedZab.Image");
            picStopniePrzedZab.Location = new Point(34, 3);
            picStopniePrzedZab.Name = "picStopniePrzedZab";
            picStopniePrzedZab.Size = new Size(48, 38);
            picStopniePrzedZab.TabIndex = 109;
            picStopniePrzedZab.TabStop = false;
            // 
            // imgListStopnieLewo
            // 
            imgListStopnieLewo.ImageStream = (ImageListStreamer)resources.GetObject("imgListStopnieLewo.ImageStream");
            imgListStopnieLewo.TransparentColor = Color.Transparent;
            imgListStopnieLewo.Images.SetKeyName(0, "LLzab_PrzedZab.PNG");
            imgListStopnieLewo.Images.SetKeyName(1, "LLzab_Zab.PNG");
            imgListStopnieLewo.Images.SetKeyName(2, "LLzab_ZaZab.PNG");
            // 
            // picStopnieZab
            // 
            picStopnieZab.Image = (Image)resources.GetObject("picStopnieZab.Image");
            picStopnieZab.Location = new Point(34, 47);
            picStopnieZab.Name = "picStopnieZab";
            picStopnieZab.Size = new Size(48, 38);
            picStopnieZab.TabIndex = 110;
            picStopnieZab.TabStop = false;
            // 
            // picStopnieZaZab
            // 
            picStopnieZaZab.Image = (Image)resources.GetObject("picStopnieZaZab.Image");
            picStopnieZaZab.Location = new Point(34, 91);
            picStopnieZaZab.Name = "picStopnieZaZab";
            picStopnieZaZab.Size = new Size(48, 38);
            picStopnieZaZab.TabIndex = 111;
            picStopnieZaZab.TabStop = false;
            // 
            // panStopnie
            // 
            panStopnie.Controls.Add(picStopniePrzedZab);
            panStopnie.Controls.Add(picStopnieZaZab);
            panStopnie.Controls.Add(numStopnieZaZabiegiem);
            panStopnie.Controls.Add(picStopnieZab);
            panStopnie.Controls.Add(numStopnieZabiegowe);
            panStopnie.Controls.Add(numStopniePrzedZabiegiem);
            panStopnie.Controls.Add(lblStopniePrzedZab);
            panStopnie.Controls.Add(radStopnieZabiegowe);
            panStopnie.Controls.Add(radStopnieZaZabiegiem);
            panStopnie.Controls.Add(lblStopnieZab);
            panStopnie.Controls.Add(lblStopnieZaZab);
            panStopnie.Controls.Add(radStopniePrzedZabiegiem);
            panStopnie.Location = new Point(10, 32);
            panStopnie.Name = "panStopnie";
            panStopnie.Size = new Size(260, 134);
            panStopnie.TabIndex = 112;
            // 
            // label3
            // 
            label3.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(238));
            label3.ImeMode = ImeMode.NoControl;
            label3.Location = new Point(10, 174);
            label3.Name = "label3";
            label3.Size = new Size(247, 17);
            label3.TabIndex = 113;
            label3.Text = "Stopnie zabiegowe:";
            label3.TextAlign = ContentAlignment.BottomLeft;
            // 
            // imgListStopniePrawo
            // 
            imgListStopniePrawo.ImageStream = (ImageListStreamer)resources.GetObject("imgListStopniePrawo.ImageStream");
            imgListStopniePrawo.TransparentColor = Color.Transparent;
            imgListStopniePrawo.Images.SetKeyName(0, "LPzab_PrzedZab.PNG");
            imgListStopniePrawo.Images.SetKeyName(1, "LPzab_Zab.PNG");
            imgListStopniePrawo.Images.SetKeyName(2, "LPzab_ZaZab.PNG");
            // 
            // picStopienZab
            // 
            picStopienZab.Image = (Image)resources.GetObject("picStopienZab.Image");
            picStopienZab.Location = new Point(20, 6);
            picStopienZab.Name = "picStopienZab";
            picStopienZab.Size = new Size(76, 98);
            picStopienZab.SizeMode = PictureBoxSizeMode.AutoSize;
            picStopienZab.TabIndex = 114;
            picStopienZab.TabStop = false;
            // 
            // lblRys_Sz
            // 
            lblRys_Sz.AutoSize = true;
            lblRys_Sz.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, (Byte)(238));
            lblRys_Sz.ImeMode = ImeMode.NoControl;
            lblRys_Sz.Location = new Point(30, 20);
            lblRys_Sz.Name = "lblRys_Sz";
            lblRys_Sz.Size = new Size(21, 15);
            lblRys_Sz.TabIndex = 174;
            lblRys_Sz.Text = "Sz";
            lblRys_Sz.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblRys_Rz
            // 
            lblRys_Rz.AutoSize = true;
            lblRys_Rz.BackColor = Color.Transparent;
            lblRys_Rz.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, (Byte)(238));
            lblRys_Rz.ImeMode = ImeMode.NoControl;
            lblRys_Rz.Location = new Point(57, 82);
            lblRys_Rz.Name = "lblRys_Rz";
            lblRys_Rz.Size = new Size(20, 15);
            lblRys_Rz.TabIndex = 175;
            lblRys_Rz.Text = "Lz";
            lblRys_Rz.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, (Byte)(238));
            label5.ImeMode = ImeMode.NoControl;
            label5.Location = new Point(112, 79);
            label5.Name = "label5";
            label5.Size = new Size(26, 15);
            label5.TabIndex = 176;
            label5.Text = "Lz :";
            label5.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, (Byte)(238));
            label6.ImeMode = ImeMode.NoControl;
            label6.Location = new Point(112, 24);
            label6.Name = "label6";
            label6.Size = new Size(27, 15);
            label6.TabIndex = 177;
            label6.Text = "Sz :";
            label6.TextAlign = ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            panel1.Controls.Add(label6);
            panel1.Controls.Add(numSzerStopniaZabiegowego);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(numOdlegloscOdWewnPoliczka);
            panel1.Controls.Add(lblRys_Rz);
            panel1.Controls.Add(lblOdlOdWewnPoliczka);
            panel1.Controls.Add(lblRys_Sz);
            panel1.Controls.Add(chkPokazSciezkeZabiegu);
            panel1.Controls.Add(lblSzerStopniaZab);
            panel1.Controls.Add(picStopienZab);
            panel1.Location = new Point(10, 196);
            panel1.Name = "panel1";
            panel1.Size = new Size(266, 143);
            panel1.TabIndex = 178;
            // 
            // imageListStopienZab
            // 
            imageListStopienZab.ImageStream = (ImageListStreamer)resources.GetObject("imageListStopienZab.ImageStream");
            imageListStopienZab.TransparentColor = Color.Transparent;
            imageListStopienZab.Images.SetKeyName(0, "LP_Zab1a.PNG");
            imageListStopienZab.Images.SetKeyName(1, "LL_Zab1a.PNG");
            // 
            // frmPropsKonstr_L_Zabieg
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(282, 493);
            Controls.Add(panel1);
            Controls.Add(label3);
            Controls.Add(panStopnie);
            Controls.Add(lvSzerStopniZab);
            Controls.Add(lblSzerStopniZab);
            Controls.Add(lblLiczbastopni_Zabieg);
            Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, (Byte)(238));
            FormBorderStyle = FormBorderStyle.None;
            Name = "frmPropsKonstr_L_Zabieg";
            Text = "frmBasicProps";
            Load += frmPropsKonstr_L_Zabieg_Load;
            ((ISupportInitialize)(numStopnieZaZabiegiem)).EndInit();
            ((ISupportInitialize)(numStopnieZabiegowe)).EndInit();
            ((ISupportInitialize)(numStopniePrzedZabiegiem)).EndInit();
            ((ISupportInitialize)(numSzerStopniaZabiegowego)).EndInit();
            ((ISupportInitialize)(numOdlegloscOdWewnPoliczka)).EndInit();
            ((ISupportInitialize)(picStopniePrzedZab)).EndInit();
            ((ISupportInitialize)(picStopnieZab)).EndInit();
            ((ISupportInitialize)(picStopnieZaZab)).EndInit();
            panStopnie.ResumeLayout(false);
            panStopnie.PerformLayout();
            ((ISupportInitialize)(picStopienZab)).EndInit();
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        /// <summary>
        /// Forms to which SetData forwards new data; each entry is cast to IDockableForm at that
        /// point.
        /// </summary>
        private List<Form> liDockedForms = new List<Form>();
        private List<Size> liDockedFormsDefSizes = new List<Size>();
        /// <summary>
        /// myDefaultSize is read after InitializeComponent, so GetDefaultSize returns the designer
        /// layout size.
        /// </summary>
        public frmPropsKonstr_L_Zabieg(GarbeLor.Schody2D myData)
        {
            // Must run first, since the Size read below and any later DoPage need the controls to
            // exist.
            InitializeComponent();

            this.data = myData;
            myDefaultSize = this.Size;
        }

        private void frmPropsKonstr_L_Zabieg_Load(object sender, EventArgs e)
        {


        }

        /// <summary>
        /// Loads the panel from Zabiegi[0] and Biegi[0]. The NumericUpDown Value setter throws
        /// ArgumentOutOfRangeException for values outside the control's range. So the counts and
        /// the offset must lie in 0..1000000 and the width in 1..1000000.
        /// </summary>
        private void DoPage()
        {
            // Each line casts Zabiegi[0] again, so DoPage needs a Zabieg2D at index 0; the int
            // counts widen to decimal implicitly.
            numStopnieZaZabiegiem.Value = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa;
            numStopnieZabiegowe.Value = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych;
            numStopniePrzedZabiegiem.Value = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed;
            // The explicit float-to-decimal conversion throws OverflowException for NaN, infinity
            // or magnitudes beyond the decimal range, before the control's own range check is
            // reached.
            numSzerStopniaZabiegowego.Value = (decimal)((GarbeLor.Zabieg2D)data.Zabiegi[0]).SzerokoscStopniaZabiegowego;
            numOdlegloscOdWewnPoliczka.Value = (decimal)((GarbeLor.Zabieg2D)data.Zabiegi[0]).OdstepOdWewnPoliczka;
            chkPokazSciezkeZabiegu.Checked = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).PokazSciezke;


            // The locks are applied after the values are loaded, and they depend only on which
            // radio button is checked, never on data.
            UstawBlokadyPol();


            // The Sz marker gets a fixed fill color on each load, while lblRys_Rz keeps the
            // transparent background set in the designer.
            lblRys_Sz.BackColor = System.Drawing.Color.FromArgb(255, 204, 153);
            // Each direction sets all four images and both marker positions, because DoPage can
            // run again after the direction has changed. Any other enKierunekBiegu value leaves
            // the previous pictures in place.
            switch (data.KierunekBiegu)
            {
                case GarbeLor.enKierunekBiegu.Prawoskretne:
                    {
                        picStopniePrzedZab.Image = imgListStopniePrawo.Images[0];
                        picStopnieZab.Image = imgListStopniePrawo.Images[1];
                        picStopnieZaZab.Image = imgListStopniePrawo.Images[2];
                        picStopienZab.Image = imageListStopienZab.Images[0];
                        // These are the designer positions, so a right-hand stair shows the
                        // markers where they were first laid out.
                        lblRys_Sz.Location = new System.Drawing.Point(30, 20);
                        lblRys_Rz.Location = new System.Drawing.Point(57, 82);
                        break;
                    }
                case GarbeLor.enKierunekBiegu.Lewoskretne:
                    {
                        picStopniePrzedZab.Image = imgListStopnieLewo.Images[0];
                        picStopnieZab.Image = imgListStopnieLewo.Images[1];
                        picStopnieZaZab.Image = imgListStopnieLewo.Images[2];
                        picStopienZab.Image = imageListStopienZab.Images[1];
                        // For the left-hand drawing Sz moves right, from x 30 to 70, and Lz moves
                        // left, from x 57 to 44.
                        lblRys_Sz.Location = new System.Drawing.Point(70, 20);
                        lblRys_Rz.Location = new System.Drawing.Point(44, 82);
                        break;
                    }
            }
            Odswiez_lvSzerStopniZab();
        }

        /// <summary>
        /// Disables the numeric field of the locked count and shows the closed lock (image 0) on
        /// its button; the others show the open lock (image 1). The final else also covers the case
        /// where no button is checked, and treats Przed as locked.
        /// </summary>
        private void UstawBlokadyPol()
        {
            // All three buttons start with the open lock, so after the branch below only the
            // checked button shows the closed one.
            radStopnieZaZabiegiem.ImageIndex = 1;
            radStopnieZabiegowe.ImageIndex = 1;
            radStopniePrzedZabiegiem.ImageIndex = 1;

            // Za is tested before Zabiegowe, and Przed falls through to the else, so this order
            // decides the result if more than one button were checked.
            if (radStopnieZaZabiegiem.Checked)
            {
                numStopnieZaZabiegiem.Enabled = false;
                numStopnieZabiegowe.Enabled = true;
                numStopniePrzedZabiegiem.Enabled = true;

                radStopnieZaZabiegiem.ImageIndex = 0;
            }
            else if (radStopnieZabiegowe.Checked)
            {
                numStopnieZabiegowe.Enabled = false;
                numStopnieZaZabiegiem.Enabled = true;
                numStopniePrzedZabiegiem.Enabled = true;

                radStopnieZabiegowe.ImageIndex = 0;
            }
            else
            {
                numStopniePrzedZabiegiem.Enabled = false;
                numStopnieZaZabiegiem.Enabled = true;
                numStopnieZabiegowe.Enabled = true;
                radStopniePrzedZabiegiem.ImageIndex = 0;
            }
        }
        /// <summary>
        /// Odświeżenie tabelki jeśli zmieniasą się dane stopni
        /// </summary>
        protected void Odswiez_lvSzerStopniZab()
        {           
            lvSzerStopniZab.Items.Clear();
        }

        #region Interface IDockableForm
        /// <summary>
        /// Returns the form size captured in the constructor, which a host can use to restore the
        /// panel to its layout size.
        /// </summary>
        public Size GetDefaultSize() { return myDefaultSize; }
        public string GetDefaultName() { return myDefaultName; }
        /// <summary>
        /// As an explicit implementation, DoPage is reachable by a host only through an
        /// IDockableForm reference; the call is forwarded unchanged.
        /// </summary>
        void IDockableForm.DoPage()
        {
            DoPage();
        }
        #endregion

        #region 2D Data
        /// <summary>
        /// Returns the object the handlers currently edit, the one last passed to the constructor
        /// or to SetData.
        /// </summary>
        public GarbeLor.Schody2D GetData()
        {
            return data;
        }

        /// <summary>
        /// Passes the new data to every form in liDockedForms. An exception from one form is
        /// swallowed, so the remaining forms still receive the data.
        /// </summary>
        public void SetData(GarbeLor.Schody2D value)
        {
            // SetData does not call DoPage, so the controls keep showing the old values until
            // DoPage runs again.
            data = value;

            // Wysyłanie do wszystkich formów:
            foreach (Form frm in liDockedForms)
            {
                // The cast is inside the try, so an entry that does not implement IDockableForm is
                // skipped the same way as a failing SetData.
                try
                {
                    ((IDockableForm)frm).SetData(value);
                }
                catch { };
            }

        }

        /// <summary>
        /// Raised after each accepted edit, and also after a count edit whose own lock is checked,
        /// when nothing was stored.
        /// </summary>
        public event EventHandler Changed;


        /// <summary>
        /// Subscribers are notified after each field edit, once the data has been updated.
        /// </summary>
        protected virtual void OnChanged(EventArgs e)
        {
            // With no subscribers the delegate is null and nothing is raised.
            if (Changed != null) Changed(this, e);
        }

        #endregion

        /// <summary>
        /// The stair object read by DoPage and written by the edit handlers; the constructor and
        /// SetData set it.
        /// </summary>
        private GarbeLor.Schody2D data;
        /// <summary>
        /// Set once in the constructor and returned by GetDefaultSize.
        /// </summary>
        private readonly Size myDefaultSize;
        private readonly string myDefaultName;

        /// <summary>
        /// CheckedChanged fires on both the button losing the check and the one gaining it. The
        /// guard runs the update once, for the newly checked button.
        /// </summary>
        private void radStopnieZaZabiegiem_L_CheckedChanged(object sender, EventArgs e)
        {
            if (radStopnieZaZabiegiem.Checked)
            {
                UstawBlokadyPol();

                // An Increment of 0 makes the spin arrows of the locked count do nothing, in
                // addition to the field being disabled.
                numStopnieZaZabiegiem.Increment = 0;
                // Gives the two unlocked counts a spin step of 1 again, undoing a 0 left by an
                // earlier lock on one of them.
                numStopnieZabiegowe.Increment = 1;
                numStopniePrzedZabiegiem.Increment = 1;

            }
        }

        /// <summary>
        /// Checked is set on this button in InitializeComponent before this handler is attached, so
        /// it does not run at startup; the initial lock state comes from DoPage calling
        /// UstawBlokadyPol, and the Increment values keep their defaults until a lock button is
        /// changed.
        /// </summary>
        private void radStopnieZabiegowe_L_CheckedChanged(object sender, EventArgs e)
        {
            if (radStopnieZabiegowe.Checked)
            {
                UstawBlokadyPol();

                numStopnieZaZabiegiem.Increment = 1;
                // With the winder count locked, its spin step becomes 0 while Za and Przed step by
                // 1.
                numStopnieZabiegowe.Increment = 0;
                numStopniePrzedZabiegiem.Increment = 1;

            }

        }

        private void radStopniePrzedZabiegiem_L_CheckedChanged(object sender, EventArgs e)
        {
            if (radStopniePrzedZabiegiem.Checked)
            {
                UstawBlokadyPol();
                numStopnieZaZabiegiem.Increment = 1;
                numStopnieZabiegowe.Increment = 1;
                // With Przed locked, its spin step becomes 0 while the other two step by 1.
                numStopniePrzedZabiegiem.Increment = 0;

            }

        }

        decimal BackupValue;
        private void numStopnieZaZabiegiem_Validated_v1(object sender, EventArgs e)
        {
            if (!radStopnieZaZabiegiem.Checked)
            {
                if (radStopnieZabiegowe.Checked)
                {
                    int StopnieBiegu = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed + ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa;
                    if ((int)(numStopnieZaZabiegiem.Value) <= StopnieBiegu && (int)(numStopnieZaZabiegiem.Value) >= 1)
                    {
                        ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa = (int)numStopnieZaZabiegiem.Value;
                        ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed = StopnieBiegu - ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa;
                        BackupValue = numStopnieZaZabiegiem.Value;
                    }
                    else
                        numStopnieZaZabiegiem.Value = BackupValue;
                }
                else if (radStopniePrzedZabiegiem.Checked)
                {
                    int StopnieBiegu = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych + ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa;
                    if ((int)(numStopnieZaZabiegiem.Value) <= StopnieBiegu-2 && (int)(numStopnieZaZabiegiem.Value) >= 1)
                    {
                        ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa = (int)numStopnieZaZabiegiem.Value;
                        ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych = StopnieBiegu - ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa;
                        BackupValue = numStopnieZaZabiegiem.Value;
                    }
                    else
                        numStopnieZaZabiegiem.Value = BackupValue;

                }
            }

            OnChanged(e);
        }

        /// <summary>
        /// Edits the after-turn count, keeping the three counts summed to the run's step count. The
        /// entry is clamped to at least 1.
        /// </summary>
        private void numStopnieZaZabiegiem_Validated(object sender, EventArgs e)
        {
            // When the after-turn count is itself the locked one, neither branch runs and nothing
            // is stored, but Changed is still raised below.
            if (!radStopnieZaZabiegiem.Checked)
            {
                if (radStopnieZabiegowe.Checked)
                {
                    // The total is taken from Biegi[0].LiczbaStopni rather than from the current
                    // sum of the three counts, so each edit brings the counts back to that total.
                    int StopnieBiegu = ((GarbeLor.Bieg2D)data.Biegi[0]).LiczbaStopni;
                    GarbeLor.Zabieg2D zabieg = (GarbeLor.Zabieg2D)data.Zabiegi[0];
                    int WartZmiennej = (int)(numStopnieZaZabiegiem.Value);
                    // With the winder count locked, the remainder goes to Przed. For example, with
                    // 12 steps and 3 winders, entering 10 stores Za = 9 and Przed = 0.
                    int Maksimum = StopnieBiegu - zabieg.LiczbaStopniZabiegowych;
                    WartZmiennej = WartZmiennej > Maksimum ? Maksimum : WartZmiennej;
                    // The lower bound is applied after the upper one, so it wins whenever Maksimum
                    // is below 1.
                    WartZmiennej = WartZmiennej < 1 ? 1 : WartZmiennej;
                    zabieg.LiczbaStopniZa = WartZmiennej;
                    // Przed takes what remains; with 12 steps, 3 winders and Za = 4 it becomes 5.
                    zabieg.LiczbaStopniPrzed = StopnieBiegu - zabieg.LiczbaStopniZabiegowych - zabieg.LiczbaStopniZa;
                }
                else if (radStopniePrzedZabiegiem.Checked)
                {
                    int StopnieBiegu = ((GarbeLor.Bieg2D)data.Biegi[0]).LiczbaStopni;
                    GarbeLor.Zabieg2D zabieg = (GarbeLor.Zabieg2D)data.Zabiegi[0];
                    int WartZmiennej = (int)(numStopnieZaZabiegiem.Value);
                    // With the before-turn count locked, the extra 3 leaves at least 3 winders.
                    // For example, with 12 steps and Przed = 4, Maksimum is 5.
                    int Maksimum = StopnieBiegu - zabieg.LiczbaStopniPrzed - 3;
                    WartZmiennej = WartZmiennej > Maksimum ? Maksimum : WartZmiennej;
                    WartZmiennej = WartZmiennej < 1 ? 1 : WartZmiennej;
                    zabieg.LiczbaStopniZa = WartZmiennej;
                    // The winders take what remains; with 12 steps, Przed = 4 and Za = 2 they
                    // become 6.
                    zabieg.LiczbaStopniZabiegowych = StopnieBiegu - zabieg.LiczbaStopniPrzed - zabieg.LiczbaStopniZa;
                }
            }

            OnChanged(e);
        }

        /// <summary>
        /// Only user edits are written back; values assigned in DoPage arrive while the control is
        /// unfocused and are ignored here. Keeping this guard stops DoPage from rewriting the data
        /// and raising Changed. Each edit is applied twice, once on every value change while typing
        /// or spinning and again in Validated on leaving the field.
        /// </summary>
        private void numStopnieZaZabiegiem_ValueChanged(object sender, EventArgs e)
        {
            if (!numStopnieZaZabiegiem.Focused)
                return;
            numStopnieZaZabiegiem_Validated(sender, e);
        }

        private void numStopnieZabiegowe_Validated_v1(object sender, EventArgs e)
        {
            int ile_min = 3;
            
            if (!radStopnieZabiegowe.Checked)
            {
                if (radStopnieZaZabiegiem.Checked)
                {
                    int StopnieBiegu = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed + ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych;
                    if ((int)(numStopnieZabiegowe.Value) <= StopnieBiegu && (int)(numStopnieZabiegowe.Value) >= ile_min)
                    {
                        ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych = (int)numStopnieZabiegowe.Value;
                        ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed = StopnieBiegu - ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych;
                        BackupValue = numStopnieZabiegowe.Value;
                    }
                    else
                        numStopnieZabiegowe.Value = BackupValue;
                }
                else if (radStopniePrzedZabiegiem.Checked)
                {
                    int StopnieBiegu = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych + ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa;
                    if ((int)(numStopnieZabiegowe.Value) <= StopnieBiegu -1 && (int)(numStopnieZabiegowe.Value) >= ile_min)
                    {
                        ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych = (int)numStopnieZabiegowe.Value;
                        ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa = StopnieBiegu - ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych;
                        BackupValue = numStopnieZabiegowe.Value;
                    }
                    else
                        numStopnieZabiegowe.Value = BackupValue;

                }
            }

            OnChanged(e);
        }

        /// <summary>
        /// Edits the winder count, keeping the three counts summed to the run's step count. The
        /// entry is clamped to at least 3 winders.
        /// </summary>
        private void numStopnieZabiegowe_Validated(object sender, EventArgs e)
        {
            if (!radStopnieZabiegowe.Checked)
            {
                if (radStopnieZaZabiegiem.Checked)
                {
                    int StopnieBiegu = ((GarbeLor.Bieg2D)data.Biegi[0]).LiczbaStopni;
                    GarbeLor.Zabieg2D zabieg = (GarbeLor.Zabieg2D)data.Zabiegi[0];
                    int WartZmiennej = (int)(numStopnieZabiegowe.Value);
                    // With the after-turn count locked, the remainder goes to Przed, which may
                    // reach 0. For example, with 12 steps and Za = 2, entering 11 stores 10
                    // winders and Przed = 0.
                    int Maksimum = StopnieBiegu - zabieg.LiczbaStopniZa;
                    WartZmiennej = WartZmiennej > Maksimum ? Maksimum : WartZmiennej;
                    // As in the other count handlers, the minimum of 3 is applied last and wins
                    // over a smaller Maksimum.
                    WartZmiennej = WartZmiennej < 3 ? 3 : WartZmiennej;
                    zabieg.LiczbaStopniZabiegowych = WartZmiennej;
                    // Przed takes the remainder; with 12 steps, Za = 2 and 5 winders entered,
                    // Przed becomes 5.
                    zabieg.LiczbaStopniPrzed = StopnieBiegu - zabieg.LiczbaStopniZabiegowych - zabieg.LiczbaStopniZa;
                }
                else if (radStopniePrzedZabiegiem.Checked)
                {
                    int StopnieBiegu = ((GarbeLor.Bieg2D)data.Biegi[0]).LiczbaStopni;
                    GarbeLor.Zabieg2D zabieg = (GarbeLor.Zabieg2D)data.Zabiegi[0];
                    int WartZmiennej = (int)(numStopnieZabiegowe.Value);
                    // With the before-turn count locked, the extra 1 leaves at least one step
                    // after the turn. For example, with 12 steps and Przed = 5, Maksimum is 6, so
                    // entering 8 stores 6 winders and Za = 1.
                    int Maksimum = StopnieBiegu - zabieg.LiczbaStopniPrzed - 1;
                    WartZmiennej = WartZmiennej > Maksimum ? Maksimum : WartZmiennej;
                    WartZmiennej = WartZmiennej < 3 ? 3 : WartZmiennej;
                    zabieg.LiczbaStopniZabiegowych = WartZmiennej;
                    // Za takes the remainder; with 12 steps, Przed = 5 and 4 winders entered, Za
                    // becomes 3.
                    zabieg.LiczbaStopniZa = StopnieBiegu - zabieg.LiczbaStopniZabiegowych - zabieg.LiczbaStopniPrzed;
                }
            }
            OnChanged(e);
        }

        private void numStopnieZabiegowe_ValueChanged(object sender, EventArgs e)
        {
            if (!numStopnieZabiegowe.Focused)
                return;
            numStopnieZabiegowe_Validated(sender, e);
        }       

        private void numStopniePrzedZabiegiem_Validated_v1(object sender, EventArgs e)
        {
            if (!radStopniePrzedZabiegiem.Checked)
            {
                if (radStopnieZabiegowe.Checked)
                {
                    int StopnieBiegu = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed + ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa;
                    if ((int)(numStopniePrzedZabiegiem.Value) <= StopnieBiegu - 1)
                    {
                        ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed = (int)numStopniePrzedZabiegiem.Value;
                        ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa = StopnieBiegu - ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed;
                        BackupValue = numStopniePrzedZabiegiem.Value;
                    }
                    else
                        numStopniePrzedZabiegiem.Value = BackupValue;
                }
                else if (radStopnieZaZabiegiem.Checked)
                {
                    int StopnieBiegu = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych + ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed;
                    if ((int)(numStopniePrzedZabiegiem.Value) <= StopnieBiegu - 2)
                    {
                        ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed = (int)numStopniePrzedZabiegiem.Value;
                        ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych = StopnieBiegu - ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed;
                        BackupValue = numStopniePrzedZabiegiem.Value;
                    }
                    else
                        numStopniePrzedZabiegiem.Value = BackupValue;

                }
            }
            OnChanged(e);
        }

        /// <summary>
        /// Edits the count before the turn, keeping Przed + Zabiegowe + Za equal to
        /// Biegi[0].LiczbaStopni. The entry is clamped to at least 0, and the unlocked other count
        /// takes the remainder.
        /// </summary>
        private void numStopniePrzedZabiegiem_Validated(object sender, EventArgs e)
        {
            // When Przed is itself the locked count, its field is disabled and this handler stores
            // nothing before raising Changed.
            if (!radStopniePrzedZabiegiem.Checked)
            {
                if (radStopnieZabiegowe.Checked)
                {
                    int StopnieBiegu = ((GarbeLor.Bieg2D)data.Biegi[0]).LiczbaStopni;
                    GarbeLor.Zabieg2D zabieg = (GarbeLor.Zabieg2D)data.Zabiegi[0];
                    int WartZmiennej = (int)(numStopniePrzedZabiegiem.Value);
                    // With the winder count locked, this maximum leaves at least one step after
                    // the turn. For example, with 12 steps and 3 winders, Maksimum is 8, so
                    // entering 10 stores Przed = 8 and Za = 1.
                    int Maksimum = StopnieBiegu - zabieg.LiczbaStopniZabiegowych - 1;
                    WartZmiennej = WartZmiennej > Maksimum ? Maksimum : WartZmiennej;
                    // Zero is accepted here, unlike the minimum of 1 for Za and 3 for the winders,
                    // so no steps before the turn is a valid entry.
                    WartZmiennej = WartZmiennej < 0 ? 0 : WartZmiennej;
                    zabieg.LiczbaStopniPrzed = WartZmiennej;
                    // Za takes the remainder; with 12 steps, 3 winders and Przed = 2 entered, Za
                    // becomes 7.
                    zabieg.LiczbaStopniZa = StopnieBiegu - zabieg.LiczbaStopniZabiegowych - zabieg.LiczbaStopniPrzed;
                }
                else if (radStopnieZaZabiegiem.Checked)
                {
                    int StopnieBiegu = ((GarbeLor.Bieg2D)data.Biegi[0]).LiczbaStopni;
                    GarbeLor.Zabieg2D zabieg = (GarbeLor.Zabieg2D)data.Zabiegi[0];
                    int WartZmiennej = (int)(numStopniePrzedZabiegiem.Value);
                    // With the after-turn count locked, this maximum leaves at least 3 winders.
                    // For example, with 12 steps and Za = 4, Maksimum is 5, so entering 7 stores
                    // Przed = 5 and Zabiegowe = 3.
                    int Maksimum = StopnieBiegu - zabieg.LiczbaStopniZa - 3;
                    WartZmiennej = WartZmiennej > Maksimum ? Maksimum : WartZmiennej;
                    WartZmiennej = WartZmiennej < 0 ? 0 : WartZmiennej;
                    zabieg.LiczbaStopniPrzed = WartZmiennej;
                    // The winders take the remainder; with 12 steps, Za = 4 and Przed = 2 entered,
                    // they become 6.
                    zabieg.LiczbaStopniZabiegowych = StopnieBiegu - zabieg.LiczbaStopniPrzed - zabieg.LiczbaStopniZa;
                }
            }

            OnChanged(e);
        }

        private void numStopniePrzedZabiegiem_ValueChanged(object sender, EventArgs e)
        {
            if (!numStopniePrzedZabiegiem.Focused)
                return;
            numStopniePrzedZabiegiem_Validated(sender, e);
        }

        /// <summary>
        /// The control's Minimum of 1 keeps the stored winder width at 1 or more. The decimal is
        /// narrowed to float when stored.
        /// </summary>
        private void numSzerStopniaZabiegowego_Validated(object sender, EventArgs e)
        {
            ((GarbeLor.Zabieg2D)data.Zabiegi[0]).SzerokoscStopniaZabiegowego = (float)numSzerStopniaZabiegowego.Value;
            // The width is stored before Changed is raised, so subscribers read the new value.
            OnChanged(e);
        }

        private void numSzerStopniaZabiegowego_ValueChanged(object sender, EventArgs e)
        {
            if (!numSzerStopniaZabiegowego.Focused)
                return;
            numSzerStopniaZabiegowego_Validated(sender, e);
        }
                

        /// <summary>
        /// The offset from the run edge is capped at the run width Szerokosc. For example, with a
        /// width of 90, entering 120 stores 90. No lower clamp is applied because the control's
        /// Minimum is 0.
        /// </summary>
        private void numOdlegloscOdWewnPoliczka_Validated(object sender, EventArgs e)
        {
            // The cap is compared in float against Biegi[0].Szerokosc read at each edit; only the
            // stored value is capped, and the control keeps showing the entry until DoPage reloads
            // it.
            float WartZmiennej = ((float)numOdlegloscOdWewnPoliczka.Value <= ((GarbeLor.Bieg2D)data.Biegi[0]).Szerokosc) ? (float)numOdlegloscOdWewnPoliczka.Value : ((GarbeLor.Bieg2D)data.Biegi[0]).Szerokosc;
            ((GarbeLor.Zabieg2D)data.Zabiegi[0]).OdstepOdWewnPoliczka = WartZmiennej;
            OnChanged(e);
        }

        private void numOdlegloscOdWewnPoliczka_ValueChanged(object sender, EventArgs e)
        {
            if (!numOdlegloscOdWewnPoliczka.Focused)
                return;
            numOdlegloscOdWewnPoliczka_Validated(sender, e);
        }

        /// <summary>
        /// Click is handled rather than CheckedChanged, so setting Checked in DoPage does not write
        /// back. By the time Click is raised, Checked already holds the new state.
        /// </summary>
        private void chkPokazSciezkeZabiegu_Click(object sender, EventArgs e)
        {
            ((GarbeLor.Zabieg2D)data.Zabiegi[0]).PokazSciezke = chkPokazSciezkeZabiegu.Checked;

            // Raised after the flag is stored, as in the numeric handlers, so subscribers see the
            // new state.
            OnChanged(e);
        }


    }
}
