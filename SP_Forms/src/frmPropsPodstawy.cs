/*
 * Edits the first flight (Biegi[0]) of a Schody2D model in a borderless docked panel.
 * InitializeComponent builds the controls, loads their images from resources and wires the events.
 * The constructor stores the model and the designer size, and DoPage copies the flight's values
 * into the controls. Until DoPage runs, the controls show designer defaults. Field handlers write
 * back only when their control has focus, so values assigned by DoPage do not loop back; each
 * field write ends in OnChanged, which raises Changed. The padlock buttons store which value is
 * locked and rebuild the page, and SetData swaps the model and forwards it to each form in
 * liDockedForms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace SP_Forms
{
    /// <summary>
    /// Docked panel that edits the first flight (Biegi[0]) of the Schody2D it is given. DoPage
    /// copies model values into the controls, and the handlers below copy user edits back and raise
    /// Changed.
    /// </summary>
    public class frmPropsPodstawy : Form, IDockableForm
    {
        // components
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The two direction buttons sit inside this panel, so they form their own radio group,
        /// separate from the padlock buttons placed directly on the form.
        /// </summary>
        internal System.Windows.Forms.Panel panKierunekBiegu;
        internal System.Windows.Forms.RadioButton radPrawoskretne;
        internal System.Windows.Forms.RadioButton radLewoskretne;
        internal TextBox txt2hs;
        /// <summary>
        /// radWysSchodow, radLiczbaStopni and radWysStopnia are all added to the form itself, so
        /// they share one radio group and checking one unchecks the others; their images come from
        /// imageListLock.
        /// </summary>
        internal System.Windows.Forms.RadioButton radWysSchodow;
        internal System.Windows.Forms.Label lblInfo_2hs;
        private System.Windows.Forms.Label label4;
        internal System.Windows.Forms.Label label2;
        internal System.Windows.Forms.Label label3;
        internal System.Windows.Forms.Label label1;
        internal System.Windows.Forms.Button btnKalkSchodow;
        internal System.Windows.Forms.RadioButton radLiczbaStopni;
        internal System.Windows.Forms.RadioButton radWysStopnia;
        internal System.Windows.Forms.Label lblKierunekBiegu;
        /// <summary>
        /// Each of these five numeric fields has a ValueChanged handler that forwards only focused
        /// edits and a Validated handler that compares the value with Biegi[0] before writing.
        /// </summary>
        private NumericUpDown numWysStopnia;
        private NumericUpDown numLiczbaStopni;
        private NumericUpDown numWysSchodow;
        private NumericUpDown numSzerBiegu;
        private NumericUpDown numSzerStopnia;
        private meldeFen.dkLabelWithLine lblLineInfo;
        private PictureBox picParamPodst;
        internal System.Windows.Forms.Label lblRys_S;
        internal System.Windows.Forms.Label lblRys_H;
        private CheckBox chkOstStopNaWysKond;
        internal System.Windows.Forms.Label label5;
        private ImageList imageListParamPodst;
        internal System.Windows.Forms.Label lblRys_WysKond;
        internal TextBox txtKatSchodow;
        internal System.Windows.Forms.Label lblKatSchodow;
        private PictureBox pic2HS;
        private ImageList imageList2HS;
        private Panel panel1;
        internal System.Windows.Forms.Label label7;
        internal System.Windows.Forms.Label lblRys_Sb;
        private PictureBox picBieg;
        private System.Windows.Forms.Label label9;
        internal ImageList imageListLock;
        internal System.Windows.Forms.Label label6;
        internal System.Windows.Forms.Label label8;
        internal System.Windows.Forms.Label label10;
        internal System.Windows.Forms.Label label11;
        private Panel panel2;
        internal ImageList imageListKierunekBiegu;
        private ToolTip toolTip1;
        private Panel panKonstrStopnia;
        internal System.Windows.Forms.Label lblSzerCalkStopnia;
        private CheckBox chkAisCplusD;
        internal System.Windows.Forms.Label label12;
        internal System.Windows.Forms.Label label13;
        private CheckBox chkPodstopnica;
        internal System.Windows.Forms.Label lblRys_D;
        internal System.Windows.Forms.Label lblRys_C;
        internal System.Windows.Forms.Label lblRys_B;
        internal System.Windows.Forms.Label lblRys_A;
        internal System.Windows.Forms.Label lbl_B;
        internal System.Windows.Forms.Label lbl_A;
        internal System.Windows.Forms.Label lbl_D;
        internal System.Windows.Forms.Label lbl_C;
        /// <summary>
        /// These four fields have only ValueChanged handlers, which write every focused change
        /// straight to the step with no comparison or tolerance.
        /// </summary>
        private NumericUpDown numRys_B_GrubStopnicy;
        private NumericUpDown numRys_A_DlugPlusStopnia;
        private NumericUpDown numRys_D_WciecieStopnicy;
        private NumericUpDown numRys_C_GrubPodstopnicy;
        private PictureBox picKonstrStopnia;
        internal System.Windows.Forms.Label label14;
        private ImageList imageListKonstrStopnia;

        /// <summary>
        /// Disposes the container, which owns the image lists and the tool tip created with it,
        /// then lets the base Form dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// NumericUpDown and PictureBox setup is wrapped in BeginInit/EndInit, so Minimum, Maximum
        /// and Value are applied as a unit. Each event handler is wired after the control's
        /// designer Value or Text, so those assignments raise no handlers here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPropsPodstawy));
            this.panKierunekBiegu = new System.Windows.Forms.Panel();
            this.radPrawoskretne = new System.Windows.Forms.RadioButton();
            this.imageListKierunekBiegu = new System.Windows.Forms.ImageList(this.components);
            this.radLewoskretne = new System.Windows.Forms.RadioButton();
            this.txt2hs = new System.Windows.Forms.TextBox();
            this.radWysSchodow = new System.Windows.Forms.RadioButton();
            this.imageListLock = new System.Windows.Forms.ImageList(this.components);
            this.lblInfo_2hs = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnKalkSchodow = new System.Windows.Forms.Button();
            this.radLiczbaStopni = new System.Windows.Forms.RadioButton();
            this.radWysStopnia = new System.Windows.Forms.RadioButton();
            this.lblKierunekBiegu = new System.Windows.Forms.Label();
            this.numWysStopnia = new System.Windows.Forms.NumericUpDown();
            this.numLiczbaStopni = new System.Windows.Forms.NumericUpDown();
            this.numWysSchodow = new System.Windows.Forms.NumericUpDown();
            this.numSzerBiegu = new System.Windows.Forms.NumericUpDown();
            this.numSzerStopnia = new System.Windows.Forms.NumericUpDown();
            this.picParamPodst = new System.Windows.Forms.PictureBox();
            this.lblRys_S = new System.Windows.Forms.Label();
            this.lblRys_H = new System.Windows.Forms.Label();
            this.chkOstStopNaWysKond = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.imageListParamPodst = new System.Windows.Forms.ImageList(this.components);
            this.lblLineInfo = new meldeFen.dkLabelWithLine();
            this.lblRys_WysKond = new System.Windows.Forms.Label();
            this.txtKatSchodow = new System.Windows.Forms.TextBox();
            this.lblKatSchodow = new System.Windows.Forms.Label();
            this.pic2HS = new System.Windows.Forms.PictureBox();
            this.imageList2HS = new System.Windows.Forms.ImageList(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.lblRys_Sb = new System.Windows.Forms.Label();
            this.picBieg = new System.Windows.Forms.PictureBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panKonstrStopnia = new System.Windows.Forms.Panel();
            this.lblSzerCalkStopnia = new System.Windows.Forms.Label();
            this.chkAisCplusD = new System.Windows.Forms.CheckBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.chkPodstopnica = new System.Windows.Forms.CheckBox();
            this.lblRys_D = new System.Windows.Forms.Label();
            this.lblRys_C = new System.Windows.Forms.Label();
            this.lblRys_B = new System.Windows.Forms.Label();
            this.lblRys_A = new System.Windows.Forms.Label();
            this.lbl_B = new System.Windows.Forms.Label();
            this.lbl_A = new System.Windows.Forms.Label();
            this.lbl_D = new System.Windows.Forms.Label();
            this.lbl_C = new System.Windows.Forms.Label();
            this.numRys_B_GrubStopnicy = new System.Windows.Forms.NumericUpDown();
            this.numRys_A_DlugPlusStopnia = new System.Windows.Forms.NumericUpDown();
            this.numRys_D_WciecieStopnicy = new System.Windows.Forms.NumericUpDown();
            this.numRys_C_GrubPodstopnicy = new System.Windows.Forms.NumericUpDown();
            this.picKonstrStopnia = new System.Windows.Forms.PictureBox();
            this.label14 = new System.Windows.Forms.Label();
            this.imageListKonstrStopnia = new System.Windows.Forms.ImageList(this.components);
            this.panKierunekBiegu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWysStopnia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLiczbaStopni)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWysSchodow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSzerBiegu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSzerStopnia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picParamPodst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2HS)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBieg)).BeginInit();
            this.panel2.SuspendLayout();
            this.panKonstrStopnia.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRys_B_GrubStopnicy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRys_A_DlugPlusStopnia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRys_D_WciecieStopnicy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRys_C_GrubPodstopnicy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKonstrStopnia)).BeginInit();
            this.SuspendLayout();
            // 
            // panKierunekBiegu
            // 
            this.panKierunekBiegu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panKierunekBiegu.Controls.Add(this.radPrawoskretne);
            this.panKierunekBiegu.Controls.Add(this.radLewoskretne);
            this.panKierunekBiegu.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.panKierunekBiegu.Location = new System.Drawing.Point(140, 74);
            this.panKierunekBiegu.Name = "panKierunekBiegu";
            this.panKierunekBiegu.Size = new System.Drawing.Size(74, 28);
            this.panKierunekBiegu.TabIndex = 43;
            // 
            // radPrawoskretne
            // 
            this.radPrawoskretne.Appearance = System.Windows.Forms.Appearance.Button;
            this.radPrawoskretne.AutoSize = true;
            this.radPrawoskretne.FlatAppearance.BorderSize = 0;
            this.radPrawoskretne.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.radPrawoskretne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radPrawoskretne.ImageIndex = 1;
            this.radPrawoskretne.ImageList = this.imageListKierunekBiegu;
            this.radPrawoskretne.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radPrawoskretne.Location = new System.Drawing.Point(39, 0);
            this.radPrawoskretne.Name = "radPrawoskretne";
            this.radPrawoskretne.Size = new System.Drawing.Size(26, 26);
            this.radPrawoskretne.TabIndex = 1;
            this.radPrawoskretne.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.radPrawoskretne, "Schody prawoskrętne");
            this.radPrawoskretne.Click += new System.EventHandler(this.radPrawoskretne_Click);
            // 
            // imageListKierunekBiegu
            // 
            this.imageListKierunekBiegu.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListKierunekBiegu.ImageStream")));
            this.imageListKierunekBiegu.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListKierunekBiegu.Images.SetKeyName(0, "BiegPrawoskretny.PNG");
            this.imageListKierunekBiegu.Images.SetKeyName(1, "BiegPrawoskretny_True.PNG");
            this.imageListKierunekBiegu.Images.SetKeyName(2, "BiegLewoskretny.PNG");
            this.imageListKierunekBiegu.Images.SetKeyName(3, "BiegLewoskretny_True.PNG");
            // 
            // radLewoskretne
            // 
            this.radLewoskretne.Appearance = System.Windows.Forms.Appearance.Button;
            this.radLewoskretne.AutoSize = true;
            this.radLewoskretne.FlatAppearance.BorderSize = 0;
            this.radLewoskretne.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.radLewoskretne.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radLewoskretne.ImageIndex = 2;
            this.radLewoskretne.ImageList = this.imageListKierunekBiegu;
            this.radLewoskretne.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radLewoskretne.Location = new System.Drawing.Point(7, 0);
            this.radLewoskretne.Name = "radLewoskretne";
            this.radLewoskretne.Size = new System.Drawing.Size(26, 26);
            this.radLewoskretne.TabIndex = 0;
            this.radLewoskretne.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.radLewoskretne, "Schody lewoskrętne");
            this.radLewoskretne.Click += new System.EventHandler(this.radLewoskretne_Click);
            // 
            // txt2hs
            // 
            this.txt2hs.BackColor = System.Drawing.SystemColors.Control;
            this.txt2hs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt2hs.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txt2hs.Location = new System.Drawing.Point(167, 21);
            this.txt2hs.Name = "txt2hs";
            this.txt2hs.ReadOnly = true;
            this.txt2hs.Size = new System.Drawing.Size(60, 15);
            this.txt2hs.TabIndex = 52;
            this.txt2hs.TabStop = false;
            this.txt2hs.Text = "0,00";
            this.txt2hs.TextChanged += new System.EventHandler(this.txt2hs_TextChanged);
            // 
            // radWysSchodow
            // 
            this.radWysSchodow.Appearance = System.Windows.Forms.Appearance.Button;
            this.radWysSchodow.FlatAppearance.BorderSize = 0;
            this.radWysSchodow.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.radWysSchodow.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radWysSchodow.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radWysSchodow.ImageIndex = 1;
            this.radWysSchodow.ImageList = this.imageListLock;
            this.radWysSchodow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radWysSchodow.Location = new System.Drawing.Point(248, 260);
            this.radWysSchodow.Name = "radWysSchodow";
            this.radWysSchodow.Size = new System.Drawing.Size(22, 22);
            this.radWysSchodow.TabIndex = 35;
            this.radWysSchodow.TabStop = true;
            this.radWysSchodow.Click += new System.EventHandler(this.radWysSchodow_Click);
            // 
            // imageListLock
            // 
            this.imageListLock.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLock.ImageStream")));
            this.imageListLock.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLock.Images.SetKeyName(0, "lock.png");
            this.imageListLock.Images.SetKeyName(1, "lock_open.png");
            // 
            // lblInfo_2hs
            // 
            this.lblInfo_2hs.AutoSize = true;
            this.lblInfo_2hs.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblInfo_2hs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInfo_2hs.Location = new System.Drawing.Point(12, 21);
            this.lblInfo_2hs.Name = "lblInfo_2hs";
            this.lblInfo_2hs.Size = new System.Drawing.Size(134, 13);
            this.lblInfo_2hs.TabIndex = 45;
            this.lblInfo_2hs.Text = "Długość kroku ( 2H + S ):";
            this.lblInfo_2hs.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(15, 346);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 13);
            this.label4.TabIndex = 44;
            this.label4.Text = "Szerokość stopnia";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(16, 290);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(77, 13);
            this.label2.TabIndex = 48;
            this.label2.Text = "Liczba stopni:";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(15, 318);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(100, 13);
            this.label3.TabIndex = 50;
            this.label3.Text = "Wysokość stopnia";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(16, 262);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(97, 13);
            this.label1.TabIndex = 49;
            this.label1.Text = "Wys. kondygnacji";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnKalkSchodow
            // 
            this.btnKalkSchodow.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.btnKalkSchodow.Image = ((System.Drawing.Image)(resources.GetObject("btnKalkSchodow.Image")));
            this.btnKalkSchodow.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnKalkSchodow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnKalkSchodow.Location = new System.Drawing.Point(58, 215);
            this.btnKalkSchodow.Name = "btnKalkSchodow";
            this.btnKalkSchodow.Size = new System.Drawing.Size(173, 23);
            this.btnKalkSchodow.TabIndex = 34;
            this.btnKalkSchodow.Text = "Kalkulator schodów...";
            this.btnKalkSchodow.Click += new System.EventHandler(this.btnKalkSchodow_Click);
            // 
            // radLiczbaStopni
            // 
            this.radLiczbaStopni.Appearance = System.Windows.Forms.Appearance.Button;
            this.radLiczbaStopni.FlatAppearance.BorderSize = 0;
            this.radLiczbaStopni.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.radLiczbaStopni.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radLiczbaStopni.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radLiczbaStopni.ImageIndex = 1;
            this.radLiczbaStopni.ImageList = this.imageListLock;
            this.radLiczbaStopni.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radLiczbaStopni.Location = new System.Drawing.Point(248, 288);
            this.radLiczbaStopni.Name = "radLiczbaStopni";
            this.radLiczbaStopni.Size = new System.Drawing.Size(22, 22);
            this.radLiczbaStopni.TabIndex = 37;
            this.radLiczbaStopni.TabStop = true;
            this.radLiczbaStopni.Click += new System.EventHandler(this.radLiczbaStopni_Click);
            // 
            // radWysStopnia
            // 
            this.radWysStopnia.Appearance = System.Windows.Forms.Appearance.Button;
            this.radWysStopnia.FlatAppearance.BorderSize = 0;
            this.radWysStopnia.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.radWysStopnia.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radWysStopnia.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radWysStopnia.ImageIndex = 1;
            this.radWysStopnia.ImageList = this.imageListLock;
            this.radWysStopnia.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radWysStopnia.Location = new System.Drawing.Point(248, 316);
            this.radWysStopnia.Name = "radWysStopnia";
            this.radWysStopnia.Size = new System.Drawing.Size(22, 22);
            this.radWysStopnia.TabIndex = 39;
            this.radWysStopnia.TabStop = true;
            this.radWysStopnia.Click += new System.EventHandler(this.radWysStopnia_Click);
            // 
            // lblKierunekBiegu
            // 
            this.lblKierunekBiegu.AutoSize = true;
            this.lblKierunekBiegu.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKierunekBiegu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblKierunekBiegu.Location = new System.Drawing.Point(113, 58);
            this.lblKierunekBiegu.Name = "lblKierunekBiegu";
            this.lblKierunekBiegu.Size = new System.Drawing.Size(88, 13);
            this.lblKierunekBiegu.TabIndex = 47;
            this.lblKierunekBiegu.Text = "Kierunek biegu:";
            this.lblKierunekBiegu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numWysStopnia
            // 
            this.numWysStopnia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numWysStopnia.DecimalPlaces = 2;
            this.numWysStopnia.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numWysStopnia.Location = new System.Drawing.Point(165, 316);
            this.numWysStopnia.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numWysStopnia.Name = "numWysStopnia";
            this.numWysStopnia.Size = new System.Drawing.Size(74, 22);
            this.numWysStopnia.TabIndex = 58;
            this.numWysStopnia.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWysStopnia.ValueChanged += new System.EventHandler(this.numWysStopnia_ValueChanged);
            this.numWysStopnia.Validated += new System.EventHandler(this.numWysStopnia_Validated);
            // 
            // numLiczbaStopni
            // 
            this.numLiczbaStopni.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numLiczbaStopni.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numLiczbaStopni.Location = new System.Drawing.Point(165, 288);
            this.numLiczbaStopni.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numLiczbaStopni.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numLiczbaStopni.Name = "numLiczbaStopni";
            this.numLiczbaStopni.Size = new System.Drawing.Size(74, 22);
            this.numLiczbaStopni.TabIndex = 57;
            this.numLiczbaStopni.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numLiczbaStopni.ValueChanged += new System.EventHandler(this.numLiczbaStopni_ValueChanged);
            this.numLiczbaStopni.Validated += new System.EventHandler(this.numLiczbaStopni_Validated);
            // 
            // numWysSchodow
            // 
            this.numWysSchodow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numWysSchodow.DecimalPlaces = 1;
            this.numWysSchodow.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numWysSchodow.Location = new System.Drawing.Point(165, 260);
            this.numWysSchodow.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numWysSchodow.Name = "numWysSchodow";
            this.numWysSchodow.Size = new System.Drawing.Size(74, 22);
            this.numWysSchodow.TabIndex = 56;
            this.numWysSchodow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numWysSchodow.ValueChanged += new System.EventHandler(this.numWysSchodow_ValueChanged);
            this.numWysSchodow.Validated += new System.EventHandler(this.numWysSchodow_Validated);
            // 
            // numSzerBiegu
            // 
            this.numSzerBiegu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numSzerBiegu.DecimalPlaces = 1;
            this.numSzerBiegu.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numSzerBiegu.Location = new System.Drawing.Point(146, 23);
            this.numSzerBiegu.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numSzerBiegu.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSzerBiegu.Name = "numSzerBiegu";
            this.numSzerBiegu.Size = new System.Drawing.Size(74, 22);
            this.numSzerBiegu.TabIndex = 60;
            this.numSzerBiegu.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSzerBiegu.ValueChanged += new System.EventHandler(this.numSzerBiegu_ValueChanged);
            this.numSzerBiegu.Validated += new System.EventHandler(this.numSzerBiegu_Validated);
            // 
            // numSzerStopnia
            // 
            this.numSzerStopnia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numSzerStopnia.DecimalPlaces = 2;
            this.numSzerStopnia.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numSzerStopnia.Location = new System.Drawing.Point(165, 344);
            this.numSzerStopnia.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numSzerStopnia.Name = "numSzerStopnia";
            this.numSzerStopnia.Size = new System.Drawing.Size(74, 22);
            this.numSzerStopnia.TabIndex = 59;
            this.numSzerStopnia.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSzerStopnia.ValueChanged += new System.EventHandler(this.numSzerStopnia_ValueChanged);
            this.numSzerStopnia.Validated += new System.EventHandler(this.numSzerStopnia_Validated);
            // 
            // picParamPodst
            // 
            this.picParamPodst.Image = ((System.Drawing.Image)(resources.GetObject("picParamPodst.Image")));
            this.picParamPodst.Location = new System.Drawing.Point(21, 18);
            this.picParamPodst.Name = "picParamPodst";
            this.picParamPodst.Size = new System.Drawing.Size(241, 154);
            this.picParamPodst.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picParamPodst.TabIndex = 62;
            this.picParamPodst.TabStop = false;
            // 
            // lblRys_S
            // 
            this.lblRys_S.AutoSize = true;
            this.lblRys_S.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_S.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_S.Location = new System.Drawing.Point(169, 38);
            this.lblRys_S.Name = "lblRys_S";
            this.lblRys_S.Size = new System.Drawing.Size(15, 15);
            this.lblRys_S.TabIndex = 76;
            this.lblRys_S.Text = "S";
            this.lblRys_S.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRys_H
            // 
            this.lblRys_H.AutoSize = true;
            this.lblRys_H.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_H.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_H.Location = new System.Drawing.Point(216, 76);
            this.lblRys_H.Name = "lblRys_H";
            this.lblRys_H.Size = new System.Drawing.Size(15, 15);
            this.lblRys_H.TabIndex = 77;
            this.lblRys_H.Text = "H";
            this.lblRys_H.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkOstStopNaWysKond
            // 
            this.chkOstStopNaWysKond.AutoSize = true;
            this.chkOstStopNaWysKond.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkOstStopNaWysKond.Location = new System.Drawing.Point(21, 178);
            this.chkOstStopNaWysKond.Name = "chkOstStopNaWysKond";
            this.chkOstStopNaWysKond.Size = new System.Drawing.Size(243, 17);
            this.chkOstStopNaWysKond.TabIndex = 102;
            this.chkOstStopNaWysKond.Text = "Ostatni stopień na wysokości kondygnacji";
            this.chkOstStopNaWysKond.UseVisualStyleBackColor = true;
            this.chkOstStopNaWysKond.Click += new System.EventHandler(this.chkOstStopNaWysKond_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(3, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 13);
            this.label5.TabIndex = 104;
            this.label5.Text = "Info";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // imageListParamPodst
            // 
            this.imageListParamPodst.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListParamPodst.ImageStream")));
            this.imageListParamPodst.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListParamPodst.Images.SetKeyName(0, "ParamPodstawowe04a.PNG");
            this.imageListParamPodst.Images.SetKeyName(1, "ParamPodstawowe04b.PNG");
            // 
            // lblLineInfo
            // 
            this.lblLineInfo.Bevel = true;
            this.lblLineInfo.BevelColor = System.Drawing.Color.White;
            this.lblLineInfo.Font = new System.Drawing.Font("Arial", 9F);
            this.lblLineInfo.LineColor = System.Drawing.Color.DarkGray;
            this.lblLineInfo.Location = new System.Drawing.Point(7, -3);
            this.lblLineInfo.Name = "lblLineInfo";
            this.lblLineInfo.Size = new System.Drawing.Size(259, 18);
            this.lblLineInfo.TabIndex = 106;
            this.lblLineInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRys_WysKond
            // 
            this.lblRys_WysKond.AutoSize = true;
            this.lblRys_WysKond.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_WysKond.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_WysKond.Location = new System.Drawing.Point(47, 82);
            this.lblRys_WysKond.Name = "lblRys_WysKond";
            this.lblRys_WysKond.Size = new System.Drawing.Size(22, 15);
            this.lblRys_WysKond.TabIndex = 107;
            this.lblRys_WysKond.Text = "Hk";
            this.lblRys_WysKond.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtKatSchodow
            // 
            this.txtKatSchodow.BackColor = System.Drawing.SystemColors.Control;
            this.txtKatSchodow.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtKatSchodow.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtKatSchodow.Location = new System.Drawing.Point(167, 42);
            this.txtKatSchodow.Name = "txtKatSchodow";
            this.txtKatSchodow.ReadOnly = true;
            this.txtKatSchodow.Size = new System.Drawing.Size(60, 15);
            this.txtKatSchodow.TabIndex = 109;
            this.txtKatSchodow.TabStop = false;
            this.txtKatSchodow.Text = "0,00";
            // 
            // lblKatSchodow
            // 
            this.lblKatSchodow.AutoSize = true;
            this.lblKatSchodow.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKatSchodow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblKatSchodow.Location = new System.Drawing.Point(12, 42);
            this.lblKatSchodow.Name = "lblKatSchodow";
            this.lblKatSchodow.Size = new System.Drawing.Size(76, 13);
            this.lblKatSchodow.TabIndex = 108;
            this.lblKatSchodow.Text = "Kąt schodów:";
            this.lblKatSchodow.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pic2HS
            // 
            this.pic2HS.Location = new System.Drawing.Point(229, 18);
            this.pic2HS.Name = "pic2HS";
            this.pic2HS.Size = new System.Drawing.Size(20, 20);
            this.pic2HS.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pic2HS.TabIndex = 110;
            this.pic2HS.TabStop = false;
            // 
            // imageList2HS
            // 
            this.imageList2HS.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2HS.ImageStream")));
            this.imageList2HS.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2HS.Images.SetKeyName(0, "tick.png");
            this.imageList2HS.Images.SetKeyName(1, "exclamation.png");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.lblRys_Sb);
            this.panel1.Controls.Add(this.picBieg);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.lblKierunekBiegu);
            this.panel1.Controls.Add(this.panKierunekBiegu);
            this.panel1.Controls.Add(this.numSzerBiegu);
            this.panel1.Location = new System.Drawing.Point(19, 389);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(251, 112);
            this.panel1.TabIndex = 185;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(120, 24);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(20, 15);
            this.label7.TabIndex = 177;
            this.label7.Text = "L :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_Sb
            // 
            this.lblRys_Sb.AutoSize = true;
            this.lblRys_Sb.BackColor = System.Drawing.Color.Transparent;
            this.lblRys_Sb.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_Sb.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_Sb.Location = new System.Drawing.Point(62, 91);
            this.lblRys_Sb.Name = "lblRys_Sb";
            this.lblRys_Sb.Size = new System.Drawing.Size(14, 15);
            this.lblRys_Sb.TabIndex = 174;
            this.lblRys_Sb.Text = "L";
            this.lblRys_Sb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picBieg
            // 
            this.picBieg.Image = ((System.Drawing.Image)(resources.GetObject("picBieg.Image")));
            this.picBieg.Location = new System.Drawing.Point(36, 3);
            this.picBieg.Name = "picBieg";
            this.picBieg.Size = new System.Drawing.Size(65, 100);
            this.picBieg.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picBieg.TabIndex = 114;
            this.picBieg.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label9.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label9.Location = new System.Drawing.Point(113, 3);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(91, 13);
            this.label9.TabIndex = 79;
            this.label9.Text = "Szerokość biegu";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(16, 369);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(254, 17);
            this.label6.TabIndex = 186;
            this.label6.Text = "Bieg:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(133, 261);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(28, 15);
            this.label8.TabIndex = 187;
            this.label8.Text = "Hk :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(140, 317);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(21, 15);
            this.label10.TabIndex = 188;
            this.label10.Text = "H :";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label11.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label11.Location = new System.Drawing.Point(140, 345);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(21, 15);
            this.label11.TabIndex = 189;
            this.label11.Text = "S :";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.label5);
            this.panel2.Controls.Add(this.lblLineInfo);
            this.panel2.Controls.Add(this.lblInfo_2hs);
            this.panel2.Controls.Add(this.txt2hs);
            this.panel2.Controls.Add(this.lblKatSchodow);
            this.panel2.Controls.Add(this.txtKatSchodow);
            this.panel2.Controls.Add(this.pic2HS);
            this.panel2.Location = new System.Drawing.Point(12, 866);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(258, 66);
            this.panel2.TabIndex = 190;
            // 
            // panKonstrStopnia
            // 
            this.panKonstrStopnia.Controls.Add(this.lblSzerCalkStopnia);
            this.panKonstrStopnia.Controls.Add(this.chkAisCplusD);
            this.panKonstrStopnia.Controls.Add(this.label12);
            this.panKonstrStopnia.Controls.Add(this.label13);
            this.panKonstrStopnia.Controls.Add(this.chkPodstopnica);
            this.panKonstrStopnia.Controls.Add(this.lblRys_D);
            this.panKonstrStopnia.Controls.Add(this.lblRys_C);
            this.panKonstrStopnia.Controls.Add(this.lblRys_B);
            this.panKonstrStopnia.Controls.Add(this.lblRys_A);
            this.panKonstrStopnia.Controls.Add(this.lbl_B);
            this.panKonstrStopnia.Controls.Add(this.lbl_A);
            this.panKonstrStopnia.Controls.Add(this.lbl_D);
            this.panKonstrStopnia.Controls.Add(this.lbl_C);
            this.panKonstrStopnia.Controls.Add(this.numRys_B_GrubStopnicy);
            this.panKonstrStopnia.Controls.Add(this.numRys_A_DlugPlusStopnia);
            this.panKonstrStopnia.Controls.Add(this.numRys_D_WciecieStopnicy);
            this.panKonstrStopnia.Controls.Add(this.numRys_C_GrubPodstopnicy);
            this.panKonstrStopnia.Controls.Add(this.picKonstrStopnia);
            this.panKonstrStopnia.Location = new System.Drawing.Point(12, 531);
            this.panKonstrStopnia.Name = "panKonstrStopnia";
            this.panKonstrStopnia.Size = new System.Drawing.Size(258, 329);
            this.panKonstrStopnia.TabIndex = 191;
            // 
            // lblSzerCalkStopnia
            // 
            this.lblSzerCalkStopnia.AutoSize = true;
            this.lblSzerCalkStopnia.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSzerCalkStopnia.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSzerCalkStopnia.Location = new System.Drawing.Point(126, 188);
            this.lblSzerCalkStopnia.Name = "lblSzerCalkStopnia";
            this.lblSzerCalkStopnia.Size = new System.Drawing.Size(31, 15);
            this.lblSzerCalkStopnia.TabIndex = 121;
            this.lblSzerCalkStopnia.Text = "12,3";
            this.lblSzerCalkStopnia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkAisCplusD
            // 
            this.chkAisCplusD.AutoSize = true;
            this.chkAisCplusD.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkAisCplusD.Location = new System.Drawing.Point(34, 309);
            this.chkAisCplusD.Name = "chkAisCplusD";
            this.chkAisCplusD.Size = new System.Drawing.Size(76, 17);
            this.chkAisCplusD.TabIndex = 120;
            this.chkAisCplusD.Text = "A = C + D";
            this.chkAisCplusD.UseVisualStyleBackColor = true;
            this.chkAisCplusD.Click += new System.EventHandler(this.chkAisCplusD_Click);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label12.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label12.Location = new System.Drawing.Point(191, 78);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(15, 15);
            this.label12.TabIndex = 119;
            this.label12.Text = "H";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label13.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label13.Location = new System.Drawing.Point(157, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(15, 15);
            this.label13.TabIndex = 118;
            this.label13.Text = "S";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkPodstopnica
            // 
            this.chkPodstopnica.AutoSize = true;
            this.chkPodstopnica.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkPodstopnica.Location = new System.Drawing.Point(34, 286);
            this.chkPodstopnica.Name = "chkPodstopnica";
            this.chkPodstopnica.Size = new System.Drawing.Size(90, 17);
            this.chkPodstopnica.TabIndex = 117;
            this.chkPodstopnica.Text = "Podstopnica";
            this.chkPodstopnica.UseVisualStyleBackColor = true;
            this.chkPodstopnica.Click += new System.EventHandler(this.chkPodstopnica_Click);
            // 
            // lblRys_D
            // 
            this.lblRys_D.AutoSize = true;
            this.lblRys_D.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_D.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_D.Location = new System.Drawing.Point(84, 165);
            this.lblRys_D.Name = "lblRys_D";
            this.lblRys_D.Size = new System.Drawing.Size(15, 15);
            this.lblRys_D.TabIndex = 116;
            this.lblRys_D.Text = "D";
            this.lblRys_D.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRys_C
            // 
            this.lblRys_C.AutoSize = true;
            this.lblRys_C.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_C.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_C.Location = new System.Drawing.Point(63, 165);
            this.lblRys_C.Name = "lblRys_C";
            this.lblRys_C.Size = new System.Drawing.Size(15, 15);
            this.lblRys_C.TabIndex = 115;
            this.lblRys_C.Text = "C";
            this.lblRys_C.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRys_B
            // 
            this.lblRys_B.AutoSize = true;
            this.lblRys_B.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_B.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_B.Location = new System.Drawing.Point(119, 47);
            this.lblRys_B.Name = "lblRys_B";
            this.lblRys_B.Size = new System.Drawing.Size(15, 15);
            this.lblRys_B.TabIndex = 114;
            this.lblRys_B.Text = "B";
            this.lblRys_B.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRys_A
            // 
            this.lblRys_A.AutoSize = true;
            this.lblRys_A.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_A.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_A.Location = new System.Drawing.Point(69, 6);
            this.lblRys_A.Name = "lblRys_A";
            this.lblRys_A.Size = new System.Drawing.Size(15, 15);
            this.lblRys_A.TabIndex = 113;
            this.lblRys_A.Text = "A";
            this.lblRys_A.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_B
            // 
            this.lbl_B.AutoSize = true;
            this.lbl_B.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_B.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_B.Location = new System.Drawing.Point(9, 253);
            this.lbl_B.Name = "lbl_B";
            this.lbl_B.Size = new System.Drawing.Size(21, 15);
            this.lbl_B.TabIndex = 112;
            this.lbl_B.Text = "B :";
            this.lbl_B.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_A
            // 
            this.lbl_A.AutoSize = true;
            this.lbl_A.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_A.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_A.Location = new System.Drawing.Point(9, 229);
            this.lbl_A.Name = "lbl_A";
            this.lbl_A.Size = new System.Drawing.Size(21, 15);
            this.lbl_A.TabIndex = 111;
            this.lbl_A.Text = "A :";
            this.lbl_A.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_D
            // 
            this.lbl_D.AutoSize = true;
            this.lbl_D.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_D.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_D.Location = new System.Drawing.Point(133, 253);
            this.lbl_D.Name = "lbl_D";
            this.lbl_D.Size = new System.Drawing.Size(22, 15);
            this.lbl_D.TabIndex = 110;
            this.lbl_D.Text = "D :";
            this.lbl_D.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbl_C
            // 
            this.lbl_C.AutoSize = true;
            this.lbl_C.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl_C.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl_C.Location = new System.Drawing.Point(135, 229);
            this.lbl_C.Name = "lbl_C";
            this.lbl_C.Size = new System.Drawing.Size(20, 15);
            this.lbl_C.TabIndex = 109;
            this.lbl_C.Text = "C :";
            this.lbl_C.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numRys_B_GrubStopnicy
            // 
            this.numRys_B_GrubStopnicy.DecimalPlaces = 1;
            this.numRys_B_GrubStopnicy.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numRys_B_GrubStopnicy.Location = new System.Drawing.Point(34, 250);
            this.numRys_B_GrubStopnicy.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numRys_B_GrubStopnicy.Name = "numRys_B_GrubStopnicy";
            this.numRys_B_GrubStopnicy.Size = new System.Drawing.Size(74, 22);
            this.numRys_B_GrubStopnicy.TabIndex = 108;
            this.numRys_B_GrubStopnicy.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRys_B_GrubStopnicy.ValueChanged += new System.EventHandler(this.numRys_B_GrubStopnicy_ValueChanged);
            // 
            // numRys_A_DlugPlusStopnia
            // 
            this.numRys_A_DlugPlusStopnia.DecimalPlaces = 1;
            this.numRys_A_DlugPlusStopnia.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numRys_A_DlugPlusStopnia.Location = new System.Drawing.Point(34, 226);
            this.numRys_A_DlugPlusStopnia.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numRys_A_DlugPlusStopnia.Name = "numRys_A_DlugPlusStopnia";
            this.numRys_A_DlugPlusStopnia.Size = new System.Drawing.Size(74, 22);
            this.numRys_A_DlugPlusStopnia.TabIndex = 107;
            this.numRys_A_DlugPlusStopnia.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRys_A_DlugPlusStopnia.ValueChanged += new System.EventHandler(this.numRys_A_DlugPlusStopnia_ValueChanged);
            // 
            // numRys_D_WciecieStopnicy
            // 
            this.numRys_D_WciecieStopnicy.DecimalPlaces = 1;
            this.numRys_D_WciecieStopnicy.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numRys_D_WciecieStopnicy.Location = new System.Drawing.Point(159, 251);
            this.numRys_D_WciecieStopnicy.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numRys_D_WciecieStopnicy.Name = "numRys_D_WciecieStopnicy";
            this.numRys_D_WciecieStopnicy.Size = new System.Drawing.Size(74, 22);
            this.numRys_D_WciecieStopnicy.TabIndex = 106;
            this.numRys_D_WciecieStopnicy.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRys_D_WciecieStopnicy.ValueChanged += new System.EventHandler(this.numRys_D_WciecieStopnicy_ValueChanged);
            // 
            // numRys_C_GrubPodstopnicy
            // 
            this.numRys_C_GrubPodstopnicy.DecimalPlaces = 1;
            this.numRys_C_GrubPodstopnicy.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numRys_C_GrubPodstopnicy.Location = new System.Drawing.Point(159, 227);
            this.numRys_C_GrubPodstopnicy.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numRys_C_GrubPodstopnicy.Name = "numRys_C_GrubPodstopnicy";
            this.numRys_C_GrubPodstopnicy.Size = new System.Drawing.Size(74, 22);
            this.numRys_C_GrubPodstopnicy.TabIndex = 105;
            this.numRys_C_GrubPodstopnicy.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numRys_C_GrubPodstopnicy.ValueChanged += new System.EventHandler(this.numRys_C_GrubPodstopnicy_ValueChanged);
            // 
            // picKonstrStopnia
            // 
            this.picKonstrStopnia.Image = ((System.Drawing.Image)(resources.GetObject("picKonstrStopnia.Image")));
            this.picKonstrStopnia.Location = new System.Drawing.Point(10, 3);
            this.picKonstrStopnia.Name = "picKonstrStopnia";
            this.picKonstrStopnia.Size = new System.Drawing.Size(241, 209);
            this.picKonstrStopnia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picKonstrStopnia.TabIndex = 104;
            this.picKonstrStopnia.TabStop = false;
            // 
            // label14
            // 
            this.label14.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label14.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label14.Location = new System.Drawing.Point(15, 511);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(254, 17);
            this.label14.TabIndex = 192;
            this.label14.Text = "Konstrukcja stopnia :";
            this.label14.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // imageListKonstrStopnia
            // 
            this.imageListKonstrStopnia.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListKonstrStopnia.ImageStream")));
            this.imageListKonstrStopnia.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListKonstrStopnia.Images.SetKeyName(0, "KonstrStopnia_v2_08.PNG");
            this.imageListKonstrStopnia.Images.SetKeyName(1, "KonstrStopnia_v2_08a.PNG");
            // 
            // frmPropsPodstawy
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(282, 944);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.panKonstrStopnia);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblRys_WysKond);
            this.Controls.Add(this.chkOstStopNaWysKond);
            this.Controls.Add(this.lblRys_H);
            this.Controls.Add(this.lblRys_S);
            this.Controls.Add(this.picParamPodst);
            this.Controls.Add(this.numSzerStopnia);
            this.Controls.Add(this.numWysStopnia);
            this.Controls.Add(this.numLiczbaStopni);
            this.Controls.Add(this.numWysSchodow);
            this.Controls.Add(this.radWysSchodow);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnKalkSchodow);
            this.Controls.Add(this.radLiczbaStopni);
            this.Controls.Add(this.radWysStopnia);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPropsPodstawy";
            this.Text = "frmBasicProps";
            this.Load += new System.EventHandler(this.frmPropsPodstawy_Load);
            this.panKierunekBiegu.ResumeLayout(false);
            this.panKierunekBiegu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numWysStopnia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numLiczbaStopni)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWysSchodow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSzerBiegu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSzerStopnia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picParamPodst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic2HS)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picBieg)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panKonstrStopnia.ResumeLayout(false);
            this.panKonstrStopnia.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numRys_B_GrubStopnicy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRys_A_DlugPlusStopnia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRys_D_WciecieStopnicy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numRys_C_GrubPodstopnicy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picKonstrStopnia)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #region private properties
        /// <summary>
        /// The stair model being edited. Every handler reads and writes through Biegi[0] cast to
        /// Bieg2D, so the first item must be a Bieg2D or the cast throws.
        /// </summary>
        private GarbeLor.Schody2D data;
        #endregion
        #region IDockableForm
        /// <summary>
        /// Returned by GetDefaultSize for the docking host.
        /// </summary>
        private Size myDefaultSize;
        /// <summary>
        /// Display name returned by GetDefaultName.
        /// </summary>
        private string myDefaultName = "Parametry podstawowe";
        /// <summary>
        /// SetData passes each new model on to every form in this list.
        /// </summary>
        private List<Form> liDockedForms = new List<Form>();
        private List<Size> liFormDefSizes = new List<Size>();

        /// <summary>
        /// DoPage and every handler dereference data without a null test, so a model must be
        /// supplied here before the page is shown or edited.
        /// </summary>
        public frmPropsPodstawy(GarbeLor.Schody2D myData)
        {
            InitializeComponent();
            data = myData;
            // Captured right after InitializeComponent, so it is the designer size, not a size set
            // later by docking.
            myDefaultSize = this.Size;
        }

        /// <summary>
        /// Runs the riser handler once at load. It passes the same focus test as a user click, so
        /// it writes IsPodstopnica and raises Changed only when that check box holds focus.
        /// </summary>
        private void frmPropsPodstawy_Load(object sender, EventArgs e)
        {
            chkPodstopnica_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns the size captured in the constructor, not the current size.
        /// </summary>
        public Size GetDefaultSize()
        {
            return myDefaultSize;
        }

        public string GetDefaultName()
        {
            return myDefaultName;
        }

        // IDockableForm method
        public void DoPage()
        {
            #region panel - schody biologiczne / rodzaj schodów
            // Hides the direction panel for the two straight types by enum value. The direction
            // block further down sets this panel again, using the runtime type Schody_I, and also
            // handles its label.
            if (data.TypSchodow == GarbeLor.enTypSchodow.I_BezSpocznika || data.TypSchodow == GarbeLor.enTypSchodow.I_ZeSpocznikiem)
            {
                panKierunekBiegu.Visible = false;
            }
            else
            {
                panKierunekBiegu.Visible = true;
            }
            #endregion
            
            #region ustawienia - zakładka "Parametry podstawowe"
            // kondygnacja / biegi
            numWysSchodow.Value = (decimal)((GarbeLor.Bieg2D)data.Biegi[0]).Wysokosc;
            // NumericUpDown throws if Value is outside Minimum..Maximum. The step count must
            // therefore be at least 2, run width at least 1, and the other fields at least 0
            // before they reach these assignments.
            numLiczbaStopni.Value = ((GarbeLor.Bieg2D)data.Biegi[0]).LiczbaStopni;
            numWysStopnia.Value = (decimal)((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.Wysokosc;
            // Fan stairs do not take a step width from this field. It is still loaded so the value
            // is shown.
            if (data.TypSchodow == GarbeLor.enTypSchodow.O_ZeSpocznikiem || data.TypSchodow == GarbeLor.enTypSchodow.O_BezSpocznika)
            {
                numSzerStopnia.Enabled = false;
            }
            else
            {
                numSzerStopnia.Enabled = true;
            }
            numSzerStopnia.Value = (decimal)((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.Szerokosc;
            numSzerBiegu.Value = (decimal)((GarbeLor.Bieg2D)data.Biegi[0]).Szerokosc;

            // 2*h + s
            float reg2hs;
            // Fan stairs take the rule from the whole stair rather than the first step. These
            // types must be Schody_O instances or the cast throws.
            if (data.TypSchodow == GarbeLor.enTypSchodow.O_ZeSpocznikiem || data.TypSchodow == GarbeLor.enTypSchodow.O_BezSpocznika)
            {
                reg2hs = ((SP_Data.Schody_O)data).Regula2hsWachlarz;
            }
            else
            {
                // Types other than the two fan types take the 2H+S value from the first flight's
                // step.
                reg2hs = ((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.Regula_2hs;
            }
            // 2H+S within 60..65 gets the tick, anything else gets the exclamation icon. For
            // example, H = 17 and S = 28 give 34 + 28 = 62, which gets the tick.
            if (reg2hs < 60 || reg2hs > 65)
            {
                pic2HS.Image = imageList2HS.Images[1];
            }
            else
            {
                pic2HS.Image = imageList2HS.Images[0];
            }
            // Formats with the current culture's separator, e.g. "62,00". txt2hs_TextChanged then
            // appends the unit.
            txt2hs.Text = string.Format("{0:F2}", reg2hs);

            // kat schodów
            float katSchodow = data.Policzki.PoliczkiCollection[0].Info_KatPoliczka;
            // The angle comes from the first entry of Policzki.PoliczkiCollection. It is formatted
            // with two decimals and a degree sign, for example "33,50°".
            txtKatSchodow.Text = string.Format("{0:F2}", katSchodow) + "°";

            // kalkulator blocady
            this.radWysSchodow.ImageIndex = 1;
            // ImageIndex 1 is the open padlock and 0 the closed one. All three start open, and
            // only the locked value is closed and disabled below. A BlokadaKalkulatora value other
            // than these three leaves all fields editable.
            this.radLiczbaStopni.ImageIndex = 1;
            this.radWysStopnia.ImageIndex = 1;
            // BlokadaKalkulatora holds a single value, so at most one of the three blocks below
            // matches. Checking its button in code also unchecks the other two, because they share
            // a radio group.
            if (((GarbeLor.Bieg2D)data.Biegi[0]).BlokadaKalkulatora == GarbeLor.enBlokadaKalkulatora.WysSchodow)
            {
                // Setting Checked in code raises CheckedChanged but not Click, so this does not
                // re-enter the lock click handlers.
                if (this.radWysSchodow.Checked == false)
                {
                    this.radWysSchodow.Checked = true;
                }
                this.radWysSchodow.ImageIndex = 0;
                // Disabling the locked field means the user can only edit the unlocked values.
                this.numWysSchodow.Enabled = false;
            }
            else
            {
                this.numWysSchodow.Enabled = true;
            }
            if (((GarbeLor.Bieg2D)data.Biegi[0]).BlokadaKalkulatora == GarbeLor.enBlokadaKalkulatora.LiczbaStopni)
            {
                if (this.radLiczbaStopni.Checked == false)
                {
                    this.radLiczbaStopni.Checked = true;
                }
                this.radLiczbaStopni.ImageIndex = 0;
                this.numLiczbaStopni.Enabled = false;
            }
            else
            {
                this.numLiczbaStopni.Enabled = true;
            }
            if (((GarbeLor.Bieg2D)data.Biegi[0]).BlokadaKalkulatora == GarbeLor.enBlokadaKalkulatora.WysStopnia)
            {
                if (this.radWysStopnia.Checked == false)
                {
                    this.radWysStopnia.Checked = true;
                }
                this.radWysStopnia.ImageIndex = 0;
                this.numWysStopnia.Enabled = false;
            }
            else
            {
                this.numWysStopnia.Enabled = true;
            }

            // kierunek biegu
            if (data is SP_Data.Schody_I)
            {
                // Schody_I hides both the buttons and their label, whatever the enum type check
                // above set.
                panKierunekBiegu.Visible = false;
                lblKierunekBiegu.Visible = false;
            }
            else
            {
                // Any KierunekBiegu other than Lewoskretne is shown as right-turning.
                if (data.KierunekBiegu == GarbeLor.enKierunekBiegu.Lewoskretne)
                {
                    if (radLewoskretne.Checked == false)
                    {
                        radLewoskretne.Checked = true;
                    }
                    // Image pairs: 0/1 are right-turning off/on, 2/3 are left-turning off/on. The
                    // selected direction always shows its "on" image.
                    radLewoskretne.ImageIndex = 3;
                    radPrawoskretne.ImageIndex = 0;
                }
                else
                {
                    if (this.radPrawoskretne.Checked == false)
                    {
                        this.radPrawoskretne.Checked = true;
                    }
                    radLewoskretne.ImageIndex = 2;
                    radPrawoskretne.ImageIndex = 1;
                }
                // Shows the panel and label again if an earlier call hid them, for example after
                // SetData replaced a Schody_I model with another type.
                if (panKierunekBiegu.Visible == false)
                {
                    panKierunekBiegu.Visible = true;
                }
                if (lblKierunekBiegu.Visible == false)
                {
                    lblKierunekBiegu.Visible = true;
                }
            }
            #endregion

            #region ustawienia - zakładka "Konstrukcja stopnia"
            // ostatni naWysokości kondygnacji
            chkOstStopNaWysKond.Checked = ((GarbeLor.Bieg2D)data.Biegi[0]).OstStopienNaWysKond;

            // Full tread width is step width plus overhang A. For example, 28 + 3 is shown as
            // "31,0".
            float szerStopniaCalk = ((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.Szerokosc + ((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.SzerokoscPlus;

            lblSzerCalkStopnia.Text = string.Format("{0:F1}", (decimal)szerStopniaCalk);
            numRys_A_DlugPlusStopnia.Value = (decimal)((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.SzerokoscPlus;
            numRys_B_GrubStopnicy.Value = (decimal)((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.GruboscStopnicy;
            numRys_C_GrubPodstopnicy.Value = (decimal)((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.GruboscPodstopnicy;
            numRys_D_WciecieStopnicy.Value = (decimal)((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.Nosek;
            chkPodstopnica.Checked = ((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.IsPodstopnica;
            chkAisCplusD.Checked = ((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.IsIsAisCplusD;

            // These states follow the check box assigned just above, not the model, so they must
            // come after the chkPodstopnica assignment.
            lblRys_C.Visible = chkPodstopnica.Checked;
            lblRys_D.Visible = chkPodstopnica.Checked;
            numRys_C_GrubPodstopnicy.Enabled = chkPodstopnica.Checked;
            numRys_D_WciecieStopnicy.Enabled = chkPodstopnica.Checked;

            lbl_C.Enabled = chkPodstopnica.Checked;
            lbl_D.Enabled = chkPodstopnica.Checked;

            chkAisCplusD.Enabled = chkPodstopnica.Checked;

            // With a riser, A is locked while "A = C + D" is on. Without a riser, C, D and that
            // option are disabled and A is always editable.
            if (chkPodstopnica.Checked)
            {
                // Index 0 is the drawing with a riser and index 1 the one without. This must match
                // chkPodstopnica.
                picKonstrStopnia.Image = imageListKonstrStopnia.Images[0];
                numRys_A_DlugPlusStopnia.Enabled = !chkAisCplusD.Checked;
                lbl_A.Enabled = !chkAisCplusD.Checked;
            }
            else
            {
                picKonstrStopnia.Image = imageListKonstrStopnia.Images[1];
                numRys_A_DlugPlusStopnia.Enabled = true;
                lbl_A.Enabled = true;
            }

            // rysunek - wysokość kondygnacji / ostatni naWysokości kondygnacji
            if (!chkOstStopNaWysKond.Checked)
            {
                // wartownik: ostatni naWysokości kondygnacji = false
                picParamPodst.Image = imageListParamPodst.Images[0];
            }
            else
            {
                // wartownik: ostatni naWysokości kondygnacji = true
                picParamPodst.Image = imageListParamPodst.Images[1];
            }
            #endregion
        }
        
        // common Changed event for every controls
        public event EventHandler Changed;

        /// <summary>
        /// Returns the same model reference, so edits made through this panel are already in it.
        /// </summary>
        public GarbeLor.Schody2D GetData()
        {
            return data;
        }

        /// <summary>
        /// Does not call DoPage. The controls keep showing the previous model's values until DoPage
        /// runs again.
        /// </summary>
        public void SetData(GarbeLor.Schody2D value)
        {
            data = value;
            // One docked form that fails or is not an IDockableForm (the as-cast yields null) does
            // not stop the rest from getting the new data.
            foreach(Form f in liDockedForms)
            {
                try
                {
                    (f as IDockableForm).SetData(value);
                }
                catch
                {
                }
                
            }
        }
        #endregion
        /// <summary>
        /// Raises Changed with this panel as the sender, including for changes relayed from the
        /// calculator dialog. Nothing is raised when no handler is attached.
        /// </summary>
        protected virtual void OnChanged(EventArgs e)
        {
            if (Changed != null)
            {
                Changed(this, e);
            }
        }

        /// <summary>
        /// Relays a check change as Changed without writing to the model.
        /// </summary>
        private void radKierunekBiegu_CheckedChanged(object sender, EventArgs e)
        {
            OnChanged(e);
        }

        /// <summary>
        /// Runs when focus leaves the field, and also on each focused edit through
        /// numWysSchodow_ValueChanged, so typing or arrow steps update the model live.
        /// </summary>
        private void numWysSchodow_Validated(object sender, EventArgs e)
        {
            float myOringWys = ((GarbeLor.Bieg2D)data.Biegi[0]).Wysokosc;
            float myNewWys = (float)this.numWysSchodow.Value;
            // The control shows the value rounded to its decimal places, so a stored 17.333 comes
            // back as 17.33. That 0.003 gap is under the 0.01 tolerance, so leaving the field
            // without editing it changes nothing.
            if (((GarbeLor.Bieg2D)data.Biegi[0]).Wysokosc != (float)this.numWysSchodow.Value && (Math.Abs(myOringWys - myNewWys) > 0.01))
            {
                ((GarbeLor.Bieg2D)data.Biegi[0]).Wysokosc = (float)this.numWysSchodow.Value;
                OnChanged(e);
            }
        }

        private void numWysSchodow_ValueChanged(object sender, EventArgs e)
        {
            // DoPage assigns Value in code, which also raises ValueChanged. The focus check lets
            // only user edits reach the model. Without it, every refresh would write back and fire
            // Changed.
            if (!numWysSchodow.Focused)
            {
                return;
            }
            // Reuses the Validated logic so that live edits and leaving the field follow the same
            // tolerance test.
            this.numWysSchodow_Validated(sender, e);
        }

        /// <summary>
        /// Compares as integers. The field has no decimal places, so the (int) cast does not drop
        /// digits the user could see.
        /// </summary>
        private void numLiczbaStopni_Validated(object sender, EventArgs e)
        {
            if (((GarbeLor.Bieg2D)data.Biegi[0]).LiczbaStopni != (int)this.numLiczbaStopni.Value)
            {
                int myLiczbaStop = (int)this.numLiczbaStopni.Value;
                // The control itself only enforces a minimum of 2. The run's MinLiczbaStopni may
                // be higher; for example, if it is 3 and the user enters 2, then 3 is stored. The
                // control keeps showing the entered value until DoPage runs again.
                myLiczbaStop = (myLiczbaStop < ((GarbeLor.Bieg2D)data.Biegi[0]).MinLiczbaStopni) ? ((GarbeLor.Bieg2D)data.Biegi[0]).MinLiczbaStopni : myLiczbaStop;
                ((GarbeLor.Bieg2D)data.Biegi[0]).LiczbaStopni = myLiczbaStop;
                OnChanged(e);
            }
        }

        private void numLiczbaStopni_ValueChanged(object sender, EventArgs e)
        {
            if (!numLiczbaStopni.Focused)
            {
                return;
            }
            // Same focus gate as for floor height. Each focused change goes through the
            // minimum-count clamp.
            this.numLiczbaStopni_Validated(sender, e);
        }

        /// <summary>
        /// Compares against the step's Wysokosc but stores through the flight's WysStopnia
        /// property, so whatever WysStopnia does on the flight applies to this write.
        /// </summary>
        private void numWysStopnia_Validated(object sender, EventArgs e)
        {
            float myOringWys = ((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.Wysokosc;
            float myNewWys = (float)this.numWysStopnia.Value;
            // The 0.01 tolerance works as for floor height: 2 decimal places means rounding alone
            // moves the value by at most 0.005.
            if (((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.Wysokosc != (float)this.numWysStopnia.Value && (Math.Abs(myOringWys - myNewWys) > 0.01))
            {
                ((GarbeLor.Bieg2D)data.Biegi[0]).WysStopnia = (float)this.numWysStopnia.Value;
                OnChanged(e);
            }
        }

        private void numWysStopnia_ValueChanged(object sender, EventArgs e)
        {
            if (!numWysStopnia.Focused)
            {
                return;
            }
            this.numWysStopnia_Validated(sender, e);
        }

        /// <summary>
        /// Exact comparison with no tolerance. Any gap between the stored width and the two-decimal
        /// value shown, rounding included, is written back and raises Changed.
        /// </summary>
        private void numSzerStopnia_Validated(object sender, EventArgs e)
        {
            if (((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.Szerokosc != (float)this.numSzerStopnia.Value)
            {
                ((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.Szerokosc = (float)this.numSzerStopnia.Value;
                OnChanged(e);
            }
        }

        private void numSzerStopnia_ValueChanged(object sender, EventArgs e)
        {
            if (!numSzerStopnia.Focused)
            {
                return;
            }
            this.numSzerStopnia_Validated(sender, e);
        }

        /// <summary>
        /// Also an exact comparison. With one decimal place, a stored 90.25 shown as 90.3 would be
        /// written back as 90.3 on leaving the field.
        /// </summary>
        private void numSzerBiegu_Validated(object sender, EventArgs e)
        {
            if (((GarbeLor.Bieg2D)data.Biegi[0]).Szerokosc != (float)this.numSzerBiegu.Value)
            {
                ((GarbeLor.Bieg2D)data.Biegi[0]).Szerokosc = (float)this.numSzerBiegu.Value;
                OnChanged(e);
            }
        }

        private void numSzerBiegu_ValueChanged(object sender, EventArgs e)
        {
            if (!numSzerBiegu.Focused)
            {
                return;
            }
            this.numSzerBiegu_Validated(sender, e);
        }

        /// <summary>
        /// The padlock buttons have radio-button appearance. A click on one that is already checked
        /// passes the test, stores the same lock again and rebuilds the page.
        /// </summary>
        private void radWysSchodow_Click(object sender, EventArgs e)
        {
            // Acts only when this click left the button checked. It stores the lock and rebuilds
            // the page instead of raising Changed.
            if (((RadioButton)sender).Checked == false)
            {
                return;
            }
            ((GarbeLor.Bieg2D)data.Biegi[0]).BlokadaKalkulatora = GarbeLor.enBlokadaKalkulatora.WysSchodow;
            this.DoPage();
        }

        /// <summary>
        /// Same as radWysSchodow_Click, for the step-count lock.
        /// </summary>
        private void radLiczbaStopni_Click(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked == false)
            {
                return;
            }
            ((GarbeLor.Bieg2D)data.Biegi[0]).BlokadaKalkulatora = GarbeLor.enBlokadaKalkulatora.LiczbaStopni;
            this.DoPage();
        }

        /// <summary>
        /// Same as radWysSchodow_Click, for the step-height lock.
        /// </summary>
        private void radWysStopnia_Click(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked == false)
            {
                return;
            }
            ((GarbeLor.Bieg2D)data.Biegi[0]).BlokadaKalkulatora = GarbeLor.enBlokadaKalkulatora.WysStopnia;
            this.DoPage();
        }

        /// <summary>
        /// The button images are not swapped here. The "on" image moves to this button only when
        /// DoPage runs again.
        /// </summary>
        private void radLewoskretne_Click(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked == false) return;
            // Schody_I keeps its direction untouched, but Changed is still raised whenever this
            // button is checked.
            if ((!(data is SP_Data.Schody_I)) && (data.KierunekBiegu != GarbeLor.enKierunekBiegu.Lewoskretne))
            {
                data.KierunekBiegu = GarbeLor.enKierunekBiegu.Lewoskretne;
            }
            OnChanged(e);
        }

        /// <summary>
        /// Mirror of radLewoskretne_Click for the right-turning button, with the same Schody_I
        /// exception.
        /// </summary>
        private void radPrawoskretne_Click(object sender, EventArgs e)
        {
            if (((RadioButton)sender).Checked == false)
            {
                return;
            }
            if ((!(data is SP_Data.Schody_I)) && (data.KierunekBiegu != GarbeLor.enKierunekBiegu.Prawoskretne))
            {
                data.KierunekBiegu = GarbeLor.enKierunekBiegu.Prawoskretne;
            }
            OnChanged(e);
        }

        /// <summary>
        /// The dialog gets the same model reference through SetData, so its edits change this
        /// panel's data directly. The page is not refreshed here after the dialog closes.
        /// </summary>
        private void btnKalkSchodow_Click(object sender, EventArgs e)
        {
            frmKalkulatorSchodow dlg = new frmKalkulatorSchodow();
            // Owned by this panel and shown modally. Changes made in the calculator reach
            // listeners of this panel through f_Changed.
            this.AddOwnedForm(dlg);

            dlg.SetData(data);
            dlg.Changed += new EventHandler(f_Changed);
            dlg.ShowDialog();
        }
        /// <summary>
        /// Relays the calculator's Changed. OnChanged replaces the dialog with this panel as the
        /// sender.
        /// </summary>
        private void f_Changed(object sender, EventArgs e)
        {
            OnChanged(e);
        }

        /// <summary>
        /// Only the model is written here. The visibility and enabled states of C, D, "A = C + D"
        /// and the drawing change when DoPage runs again.
        /// </summary>
        private void chkPodstopnica_Click(object sender, EventArgs e)
        {
            // Only a user click on the focused box writes to the model. The same applies to the
            // other check boxes.
            if (!chkPodstopnica.Focused) return;

            ((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.IsPodstopnica = chkPodstopnica.Checked;
            OnChanged(e);
        }

        /// <summary>
        /// Writes overhang A on every focused change. DoPage disables this field while a riser is
        /// on and "A = C + D" is checked, so it cannot be edited then.
        /// </summary>
        private void numRys_A_DlugPlusStopnia_ValueChanged(object sender, EventArgs e)
        {
            if (!numRys_A_DlugPlusStopnia.Focused)
            {
                return;
            }
            ((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.SzerokoscPlus = (float)numRys_A_DlugPlusStopnia.Value;
            OnChanged(e);
        }

        /// <summary>
        /// Writes tread thickness B on every focused change.
        /// </summary>
        private void numRys_B_GrubStopnicy_ValueChanged(object sender, EventArgs e)
        {
            if (!numRys_B_GrubStopnicy.Focused)
            {
                return;
            }
            ((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.GruboscStopnicy = (float)numRys_B_GrubStopnicy.Value;
            OnChanged(e);
        }

        /// <summary>
        /// Writes riser thickness C on every focused change. DoPage leaves this field disabled when
        /// there is no riser.
        /// </summary>
        private void numRys_C_GrubPodstopnicy_ValueChanged(object sender, EventArgs e)
        {
            if (!numRys_C_GrubPodstopnicy.Focused)
            {
                return;
            }
            ((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.GruboscPodstopnicy = (float)numRys_C_GrubPodstopnicy.Value;
            OnChanged(e);
        }

        /// <summary>
        /// Writes D on every focused change. Like C, it is enabled only when the riser box is
        /// checked.
        /// </summary>
        private void numRys_D_WciecieStopnicy_ValueChanged(object sender, EventArgs e)
        {
            if (!numRys_D_WciecieStopnicy.Focused)
            {
                return;
            }
            ((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.Nosek = (float)numRys_D_WciecieStopnicy.Value;
            OnChanged(e);
        }

        /// <summary>
        /// The handler is wired after the designer text, so the initial "0,00" shows without a unit
        /// until DoPage assigns Text.
        /// </summary>
        private void txt2hs_TextChanged(object sender, EventArgs e)
        {
            // Assigning Text raises TextChanged once more. The EndsWith test stops that second
            // pass, so "62,00" becomes "62,00 cm" exactly once.
            if (!txt2hs.Text.EndsWith("cm")) txt2hs.Text += " cm";
        }

        /// <summary>
        /// Stores the "A = C + D" option only. Field A's enabled state changes when DoPage runs
        /// again.
        /// </summary>
        private void chkAisCplusD_Click(object sender, EventArgs e)
        {
            if (!chkAisCplusD.Focused)
            {
                return;
            }
            ((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.IsIsAisCplusD = chkAisCplusD.Checked;
            OnChanged(e);
        }

        /// <summary>
        /// Stores the last-step option only. The matching drawing in picParamPodst is chosen when
        /// DoPage runs again.
        /// </summary>
        private void chkOstStopNaWysKond_Click(object sender, EventArgs e)
        {
            if (!chkOstStopNaWysKond.Focused)
            {
                return;
            }
            ((GarbeLor.Bieg2D)data.Biegi[0]).OstStopienNaWysKond = chkOstStopNaWysKond.Checked;
            OnChanged(e);
        }
    }
}
