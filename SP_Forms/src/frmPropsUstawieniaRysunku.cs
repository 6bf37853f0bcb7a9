/*
 * Shows and edits a stair drawing's settings: the label, step numbering, the dimension-line font
 * and eleven preview colours. It also hosts a walking-line form docked into a panel. The
 * constructor keeps the GarbeLor.Schody2D reference, and Load docks the child form and stacks the
 * panels. DoPage copies the data into the controls and refreshes the docked form. The control
 * handlers write user edits straight into the same object and raise Changed. Changed events from
 * the docked form are re-raised from this form, so one subscriber sees every edit.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace SP_Forms
{
    /// <summary>
    /// 	<para>PROPERTIES FORM for Opis (tytul, opis = Opis)</para>
    /// </summary>
    public partial class frmPropsUstawieniaRysunku : System.Windows.Forms.Form, IDockableForm
    {
        //WARNING: Any change to this file may cause a critical error by changing the internal state of visual editor
        private System.ComponentModel.IContainer components;
        #region Deklaracje

        /// <summary>
        /// Placed at almost the same spot as lblEtykietaSchodow and given no text, so it sits
        /// behind that heading as a separator; dkLabelWithLine2 to 5 do the same for the other
        /// headings.
        /// </summary>
        private meldeFen.dkLabelWithLine dkLabelWithLine1;
        internal System.Windows.Forms.Label lblEtykietaSchodow;
        internal System.Windows.Forms.CheckBox chkPokazEtykiete;
        internal System.Windows.Forms.Label lblCzcionkaEtykiety;
        private System.Windows.Forms.Label lblWybranaCzcionkaEtykieta;
        private System.Windows.Forms.Button btnCzcionkaEtykieta;

        internal System.Windows.Forms.ComboBox cboSeparatorMiejscDzies;
        internal System.Windows.Forms.Label lblSepMiejscDzies;
        internal System.Windows.Forms.ComboBox cboIloscMiejsPoPrzec_Opis_SzerStopnia;
        internal System.Windows.Forms.ComboBox cboIloscMiejsPoPrzec_Opis;
        internal System.Windows.Forms.Label Label25;
        internal System.Windows.Forms.Label label56;
        internal System.Windows.Forms.Label Label26;

        private System.Windows.Forms.Button btnCzcionkaNumStopni;
        private System.Windows.Forms.Label lblWybranaCzcionkaNumStopni;
        /// <summary>
        /// Declared as a Label, not a CheckBox; it only captions the step-numbering font field and
        /// has no handler.
        /// </summary>
        internal System.Windows.Forms.Label chkCzcionkaNumStopni;
        internal System.Windows.Forms.CheckBox chkPokazNumStopni;
        internal System.Windows.Forms.Label lblNumStopni;
        private meldeFen.dkLabelWithLine dkLabelWithLine3;
        internal System.Windows.Forms.CheckBox chkPokazKotyWys;

        /// <summary>
        /// Both spinners keep the designer range of 0 to 1000000 with no decimal places, so
        /// DoPage's decimal assignments must fall inside that range or the setter throws.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numOdstepNumOdKrawLewej;
        private System.Windows.Forms.NumericUpDown numOdstepNumOdLiniiStopnia;
        internal System.Windows.Forms.Label label60;
        internal System.Windows.Forms.Label label64;

        private System.Windows.Forms.Button btnCzcionkaLiniiWym;
        private System.Windows.Forms.Label lblWybranaCzcionkaLiniiWym;
        internal System.Windows.Forms.Label lblCzcionkaLiniiWym;
        internal System.Windows.Forms.CheckBox chkPokazLinieWym;
        internal System.Windows.Forms.Label lblLinieWym;
        private meldeFen.dkLabelWithLine dkLabelWithLine2;
        internal System.Windows.Forms.Label lblLiniaBiegu;
        private meldeFen.dkLabelWithLine dkLabelWithLine4;

        /// <summary>
        /// The form stacks three panels: panUstawienia at the top, 445 high; panLiniaBiegu below
        /// it, which hosts the docked form; and panKolory, which Load moves under panLiniaBiegu.
        /// </summary>
        private Panel panUstawienia;
        private Panel panLiniaBiegu;
        /// <summary>
        /// One dialog is shared by all three font buttons, and each button sets its starting font
        /// before showing it.
        /// </summary>
        private FontDialog fontDialog1;
        internal System.Windows.Forms.Label lblKolory;
        private meldeFen.dkLabelWithLine dkLabelWithLine5;
        private Panel panKolory;
        private Button btnKolor;
        /// <summary>
        /// Owner-drawn (DrawMode OwnerDrawFixed), so each row is painted by listBoxKolory_DrawItem
        /// with a colour swatch taken from liKoloryRys.
        /// </summary>
        private ListBox listBoxKolory;
        private ColorDialog colorDialog1;
        private Button btnResetKolory;
        #endregion


        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and attaches every event handler in this class, so renaming a
        /// handler needs the matching change here. The BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout pairs hold back layout and value checks until all properties
        /// are set.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblEtykietaSchodow = new System.Windows.Forms.Label();
            this.chkPokazEtykiete = new System.Windows.Forms.CheckBox();
            this.lblCzcionkaEtykiety = new System.Windows.Forms.Label();
            this.lblWybranaCzcionkaEtykieta = new System.Windows.Forms.Label();
            this.btnCzcionkaEtykieta = new System.Windows.Forms.Button();
            this.cboSeparatorMiejscDzies = new System.Windows.Forms.ComboBox();
            this.lblSepMiejscDzies = new System.Windows.Forms.Label();
            this.cboIloscMiejsPoPrzec_Opis_SzerStopnia = new System.Windows.Forms.ComboBox();
            this.cboIloscMiejsPoPrzec_Opis = new System.Windows.Forms.ComboBox();
            this.Label25 = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.Label26 = new System.Windows.Forms.Label();
            this.btnCzcionkaNumStopni = new System.Windows.Forms.Button();
            this.lblWybranaCzcionkaNumStopni = new System.Windows.Forms.Label();
            this.chkCzcionkaNumStopni = new System.Windows.Forms.Label();
            this.chkPokazNumStopni = new System.Windows.Forms.CheckBox();
            this.lblNumStopni = new System.Windows.Forms.Label();
            this.chkPokazKotyWys = new System.Windows.Forms.CheckBox();
            this.numOdstepNumOdKrawLewej = new System.Windows.Forms.NumericUpDown();
            this.numOdstepNumOdLiniiStopnia = new System.Windows.Forms.NumericUpDown();
            this.label60 = new System.Windows.Forms.Label();
            this.label64 = new System.Windows.Forms.Label();
            this.btnCzcionkaLiniiWym = new System.Windows.Forms.Button();
            this.lblWybranaCzcionkaLiniiWym = new System.Windows.Forms.Label();
            this.lblCzcionkaLiniiWym = new System.Windows.Forms.Label();
            this.chkPokazLinieWym = new System.Windows.Forms.CheckBox();
            this.lblLinieWym = new System.Windows.Forms.Label();
            this.lblLiniaBiegu = new System.Windows.Forms.Label();
            this.panUstawienia = new System.Windows.Forms.Panel();
            this.dkLabelWithLine1 = new meldeFen.dkLabelWithLine();
            this.dkLabelWithLine4 = new meldeFen.dkLabelWithLine();
            this.dkLabelWithLine2 = new meldeFen.dkLabelWithLine();
            this.dkLabelWithLine3 = new meldeFen.dkLabelWithLine();
            this.panLiniaBiegu = new System.Windows.Forms.Panel();
            this.fontDialog1 = new System.Windows.Forms.FontDialog();
            this.lblKolory = new System.Windows.Forms.Label();
            this.dkLabelWithLine5 = new meldeFen.dkLabelWithLine();
            this.panKolory = new System.Windows.Forms.Panel();
            this.btnResetKolory = new System.Windows.Forms.Button();
            this.listBoxKolory = new System.Windows.Forms.ListBox();
            this.btnKolor = new System.Windows.Forms.Button();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            ((System.ComponentModel.ISupportInitialize)(this.numOdstepNumOdKrawLewej)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOdstepNumOdLiniiStopnia)).BeginInit();
            this.panUstawienia.SuspendLayout();
            this.panKolory.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblEtykietaSchodow
            // 
            this.lblEtykietaSchodow.AutoSize = true;
            this.lblEtykietaSchodow.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblEtykietaSchodow.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblEtykietaSchodow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblEtykietaSchodow.Location = new System.Drawing.Point(12, 176);
            this.lblEtykietaSchodow.Name = "lblEtykietaSchodow";
            this.lblEtykietaSchodow.Size = new System.Drawing.Size(98, 13);
            this.lblEtykietaSchodow.TabIndex = 112;
            this.lblEtykietaSchodow.Text = "Etykieta schodów";
            this.lblEtykietaSchodow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkPokazEtykiete
            // 
            this.chkPokazEtykiete.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkPokazEtykiete.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkPokazEtykiete.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkPokazEtykiete.Location = new System.Drawing.Point(15, 198);
            this.chkPokazEtykiete.Name = "chkPokazEtykiete";
            this.chkPokazEtykiete.Size = new System.Drawing.Size(247, 17);
            this.chkPokazEtykiete.TabIndex = 5;
            this.chkPokazEtykiete.Text = "Pokaż";
            this.chkPokazEtykiete.Click += new System.EventHandler(this.chkPokazEtykiete_Click);
            // 
            // lblCzcionkaEtykiety
            // 
            this.lblCzcionkaEtykiety.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCzcionkaEtykiety.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCzcionkaEtykiety.Location = new System.Drawing.Point(14, 221);
            this.lblCzcionkaEtykiety.Name = "lblCzcionkaEtykiety";
            this.lblCzcionkaEtykiety.Size = new System.Drawing.Size(75, 17);
            this.lblCzcionkaEtykiety.TabIndex = 114;
            this.lblCzcionkaEtykiety.Text = "Czcionka:";
            this.lblCzcionkaEtykiety.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWybranaCzcionkaEtykieta
            // 
            this.lblWybranaCzcionkaEtykieta.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWybranaCzcionkaEtykieta.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblWybranaCzcionkaEtykieta.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWybranaCzcionkaEtykieta.Location = new System.Drawing.Point(96, 219);
            this.lblWybranaCzcionkaEtykieta.Name = "lblWybranaCzcionkaEtykieta";
            this.lblWybranaCzcionkaEtykieta.Size = new System.Drawing.Size(139, 21);
            this.lblWybranaCzcionkaEtykieta.TabIndex = 115;
            this.lblWybranaCzcionkaEtykieta.Text = "Selected Font";
            this.lblWybranaCzcionkaEtykieta.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnCzcionkaEtykieta
            // 
            this.btnCzcionkaEtykieta.Location = new System.Drawing.Point(241, 218);
            this.btnCzcionkaEtykieta.Name = "btnCzcionkaEtykieta";
            this.btnCzcionkaEtykieta.Size = new System.Drawing.Size(31, 23);
            this.btnCzcionkaEtykieta.TabIndex = 6;
            this.btnCzcionkaEtykieta.Text = "...";
            this.btnCzcionkaEtykieta.UseVisualStyleBackColor = true;
            this.btnCzcionkaEtykieta.Click += new System.EventHandler(this.btnCzcionkaEtykieta_Click);
            // 
            // cboSeparatorMiejscDzies
            // 
            this.cboSeparatorMiejscDzies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboSeparatorMiejscDzies.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cboSeparatorMiejscDzies.ItemHeight = 13;
            this.cboSeparatorMiejscDzies.Items.AddRange(new object[] {
            "kropka ( . )",
            "przecinek ( , )"});
            this.cboSeparatorMiejscDzies.Location = new System.Drawing.Point(186, 323);
            this.cboSeparatorMiejscDzies.Name = "cboSeparatorMiejscDzies";
            this.cboSeparatorMiejscDzies.Size = new System.Drawing.Size(86, 21);
            this.cboSeparatorMiejscDzies.TabIndex = 9;
            this.cboSeparatorMiejscDzies.SelectedIndexChanged += new System.EventHandler(this.cboSeparatorMiejscDzies_SelectedIndexChanged);
            // 
            // lblSepMiejscDzies
            // 
            this.lblSepMiejscDzies.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSepMiejscDzies.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSepMiejscDzies.Location = new System.Drawing.Point(15, 323);
            this.lblSepMiejscDzies.Name = "lblSepMiejscDzies";
            this.lblSepMiejscDzies.Size = new System.Drawing.Size(159, 21);
            this.lblSepMiejscDzies.TabIndex = 119;
            this.lblSepMiejscDzies.Text = "Separator m. dziesiętnych:";
            this.lblSepMiejscDzies.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cboIloscMiejsPoPrzec_Opis_SzerStopnia
            // 
            this.cboIloscMiejsPoPrzec_Opis_SzerStopnia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIloscMiejsPoPrzec_Opis_SzerStopnia.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cboIloscMiejsPoPrzec_Opis_SzerStopnia.ItemHeight = 13;
            this.cboIloscMiejsPoPrzec_Opis_SzerStopnia.Items.AddRange(new object[] {
            "0",
            "0.0",
            "0.00"});
            this.cboIloscMiejsPoPrzec_Opis_SzerStopnia.Location = new System.Drawing.Point(186, 298);
            this.cboIloscMiejsPoPrzec_Opis_SzerStopnia.Name = "cboIloscMiejsPoPrzec_Opis_SzerStopnia";
            this.cboIloscMiejsPoPrzec_Opis_SzerStopnia.Size = new System.Drawing.Size(86, 21);
            this.cboIloscMiejsPoPrzec_Opis_SzerStopnia.TabIndex = 8;
            this.cboIloscMiejsPoPrzec_Opis_SzerStopnia.SelectedIndexChanged += new System.EventHandler(this.cboIloscMiejsPoPrzec_Opis_SzerStopnia_SelectedIndexChanged);
            // 
            // cboIloscMiejsPoPrzec_Opis
            // 
            this.cboIloscMiejsPoPrzec_Opis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboIloscMiejsPoPrzec_Opis.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cboIloscMiejsPoPrzec_Opis.ItemHeight = 13;
            this.cboIloscMiejsPoPrzec_Opis.Items.AddRange(new object[] {
            "0",
            "0.0",
            "0.00"});
            this.cboIloscMiejsPoPrzec_Opis.Location = new System.Drawing.Point(186, 273);
            this.cboIloscMiejsPoPrzec_Opis.Name = "cboIloscMiejsPoPrzec_Opis";
            this.cboIloscMiejsPoPrzec_Opis.Size = new System.Drawing.Size(86, 21);
            this.cboIloscMiejsPoPrzec_Opis.TabIndex = 7;
            this.cboIloscMiejsPoPrzec_Opis.SelectedIndexChanged += new System.EventHandler(this.cboIloscMiejsPoPrzec_Opis_SelectedIndexChanged);
            // 
            // Label25
            // 
            this.Label25.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Label25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label25.Location = new System.Drawing.Point(22, 275);
            this.Label25.Name = "Label25";
            this.Label25.Size = new System.Drawing.Size(135, 17);
            this.Label25.TabIndex = 118;
            this.Label25.Text = "...dla wysokości stopnia:";
            this.Label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label56
            // 
            this.label56.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label56.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label56.Location = new System.Drawing.Point(15, 253);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(247, 17);
            this.label56.TabIndex = 117;
            this.label56.Text = "Ilość miejsc po przecinku...";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label26
            // 
            this.Label26.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Label26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label26.Location = new System.Drawing.Point(22, 300);
            this.Label26.Name = "Label26";
            this.Label26.Size = new System.Drawing.Size(135, 17);
            this.Label26.TabIndex = 120;
            this.Label26.Text = "...dla szerokości stopnia:";
            this.Label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCzcionkaNumStopni
            // 
            this.btnCzcionkaNumStopni.Location = new System.Drawing.Point(239, 80);
            this.btnCzcionkaNumStopni.Name = "btnCzcionkaNumStopni";
            this.btnCzcionkaNumStopni.Size = new System.Drawing.Size(31, 23);
            this.btnCzcionkaNumStopni.TabIndex = 2;
            this.btnCzcionkaNumStopni.Text = "...";
            this.btnCzcionkaNumStopni.UseVisualStyleBackColor = true;
            this.btnCzcionkaNumStopni.Click += new System.EventHandler(this.btnCzcionkaNumStopni_Click);
            // 
            // lblWybranaCzcionkaNumStopni
            // 
            this.lblWybranaCzcionkaNumStopni.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWybranaCzcionkaNumStopni.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblWybranaCzcionkaNumStopni.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWybranaCzcionkaNumStopni.Location = new System.Drawing.Point(94, 81);
            this.lblWybranaCzcionkaNumStopni.Name = "lblWybranaCzcionkaNumStopni";
            this.lblWybranaCzcionkaNumStopni.Size = new System.Drawing.Size(139, 21);
            this.lblWybranaCzcionkaNumStopni.TabIndex = 130;
            this.lblWybranaCzcionkaNumStopni.Text = "Selected Font";
            this.lblWybranaCzcionkaNumStopni.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chkCzcionkaNumStopni
            // 
            this.chkCzcionkaNumStopni.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkCzcionkaNumStopni.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkCzcionkaNumStopni.Location = new System.Drawing.Point(12, 83);
            this.chkCzcionkaNumStopni.Name = "chkCzcionkaNumStopni";
            this.chkCzcionkaNumStopni.Size = new System.Drawing.Size(75, 17);
            this.chkCzcionkaNumStopni.TabIndex = 129;
            this.chkCzcionkaNumStopni.Text = "Czcionka:";
            this.chkCzcionkaNumStopni.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkPokazNumStopni
            // 
            this.chkPokazNumStopni.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkPokazNumStopni.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkPokazNumStopni.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkPokazNumStopni.Location = new System.Drawing.Point(15, 31);
            this.chkPokazNumStopni.Name = "chkPokazNumStopni";
            this.chkPokazNumStopni.Size = new System.Drawing.Size(247, 17);
            this.chkPokazNumStopni.TabIndex = 0;
            this.chkPokazNumStopni.Text = "Pokaż";
            this.chkPokazNumStopni.Click += new System.EventHandler(this.chkPokazNumStopni_Click);
            // 
            // lblNumStopni
            // 
            this.lblNumStopni.AutoSize = true;
            this.lblNumStopni.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblNumStopni.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblNumStopni.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblNumStopni.Location = new System.Drawing.Point(12, 9);
            this.lblNumStopni.Name = "lblNumStopni";
            this.lblNumStopni.Size = new System.Drawing.Size(99, 13);
            this.lblNumStopni.TabIndex = 127;
            this.lblNumStopni.Text = "Numeracja stopni";
            this.lblNumStopni.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkPokazKotyWys
            // 
            this.chkPokazKotyWys.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkPokazKotyWys.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkPokazKotyWys.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkPokazKotyWys.Location = new System.Drawing.Point(15, 54);
            this.chkPokazKotyWys.Name = "chkPokazKotyWys";
            this.chkPokazKotyWys.Size = new System.Drawing.Size(247, 17);
            this.chkPokazKotyWys.TabIndex = 1;
            this.chkPokazKotyWys.Text = "Pokaż wysokości stopni";
            this.chkPokazKotyWys.Click += new System.EventHandler(this.chkPokazKotwyWysokosci_Click);
            this.chkPokazKotyWys.CheckedChanged += new System.EventHandler(this.chkPokazKotwyWysokosci_CheckedChanged);
            // 
            // numOdstepNumOdKrawLewej
            // 
            this.numOdstepNumOdKrawLewej.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numOdstepNumOdKrawLewej.Location = new System.Drawing.Point(184, 114);
            this.numOdstepNumOdKrawLewej.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numOdstepNumOdKrawLewej.Name = "numOdstepNumOdKrawLewej";
            this.numOdstepNumOdKrawLewej.Size = new System.Drawing.Size(86, 22);
            this.numOdstepNumOdKrawLewej.TabIndex = 3;
            this.numOdstepNumOdKrawLewej.ValueChanged += new System.EventHandler(this.numOdstepNumOdKrawLewej_Opis_ValueChanged);
            this.numOdstepNumOdKrawLewej.Validated += new System.EventHandler(this.numOdstepNumOdKrawLewej_Validated);
            // 
            // numOdstepNumOdLiniiStopnia
            // 
            this.numOdstepNumOdLiniiStopnia.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numOdstepNumOdLiniiStopnia.Location = new System.Drawing.Point(184, 137);
            this.numOdstepNumOdLiniiStopnia.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numOdstepNumOdLiniiStopnia.Name = "numOdstepNumOdLiniiStopnia";
            this.numOdstepNumOdLiniiStopnia.Size = new System.Drawing.Size(86, 22);
            this.numOdstepNumOdLiniiStopnia.TabIndex = 4;
            this.numOdstepNumOdLiniiStopnia.ValueChanged += new System.EventHandler(this.numOdstepNumOdLiniiStopnia_Opis_ValueChanged);
            this.numOdstepNumOdLiniiStopnia.Validated += new System.EventHandler(this.numOdstepNumOdLiniiStopnia_Validated);
            // 
            // label60
            // 
            this.label60.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label60.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label60.Location = new System.Drawing.Point(14, 114);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(166, 17);
            this.label60.TabIndex = 133;
            this.label60.Text = "Odstęp od kraw. zewn. biegu:";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label64
            // 
            this.label64.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label64.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label64.Location = new System.Drawing.Point(14, 139);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(166, 18);
            this.label64.TabIndex = 134;
            this.label64.Text = "Odstęp od krawędzi stopnia:";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnCzcionkaLiniiWym
            // 
            this.btnCzcionkaLiniiWym.Location = new System.Drawing.Point(241, 385);
            this.btnCzcionkaLiniiWym.Name = "btnCzcionkaLiniiWym";
            this.btnCzcionkaLiniiWym.Size = new System.Drawing.Size(31, 23);
            this.btnCzcionkaLiniiWym.TabIndex = 10;
            this.btnCzcionkaLiniiWym.Text = "...";
            this.btnCzcionkaLiniiWym.UseVisualStyleBackColor = true;
            this.btnCzcionkaLiniiWym.Click += new System.EventHandler(this.btnCzcionkaLiniiWym_Click);
            // 
            // lblWybranaCzcionkaLiniiWym
            // 
            this.lblWybranaCzcionkaLiniiWym.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblWybranaCzcionkaLiniiWym.Font = new System.Drawing.Font("Segoe UI", 8.25F);
            this.lblWybranaCzcionkaLiniiWym.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWybranaCzcionkaLiniiWym.Location = new System.Drawing.Point(96, 386);
            this.lblWybranaCzcionkaLiniiWym.Name = "lblWybranaCzcionkaLiniiWym";
            this.lblWybranaCzcionkaLiniiWym.Size = new System.Drawing.Size(139, 21);
            this.lblWybranaCzcionkaLiniiWym.TabIndex = 141;
            this.lblWybranaCzcionkaLiniiWym.Text = "Selected Font";
            this.lblWybranaCzcionkaLiniiWym.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCzcionkaLiniiWym
            // 
            this.lblCzcionkaLiniiWym.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblCzcionkaLiniiWym.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblCzcionkaLiniiWym.Location = new System.Drawing.Point(14, 388);
            this.lblCzcionkaLiniiWym.Name = "lblCzcionkaLiniiWym";
            this.lblCzcionkaLiniiWym.Size = new System.Drawing.Size(75, 17);
            this.lblCzcionkaLiniiWym.TabIndex = 140;
            this.lblCzcionkaLiniiWym.Text = "Czcionka:";
            this.lblCzcionkaLiniiWym.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkPokazLinieWym
            // 
            this.chkPokazLinieWym.AutoSize = true;
            this.chkPokazLinieWym.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkPokazLinieWym.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkPokazLinieWym.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkPokazLinieWym.Location = new System.Drawing.Point(218, 410);
            this.chkPokazLinieWym.Name = "chkPokazLinieWym";
            this.chkPokazLinieWym.Size = new System.Drawing.Size(54, 17);
            this.chkPokazLinieWym.TabIndex = 139;
            this.chkPokazLinieWym.Text = "Pokaż";
            this.chkPokazLinieWym.Visible = false;
            this.chkPokazLinieWym.Click += new System.EventHandler(this.chkPokazLinieWym_Click);
            // 
            // lblLinieWym
            // 
            this.lblLinieWym.AutoSize = true;
            this.lblLinieWym.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblLinieWym.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblLinieWym.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLinieWym.Location = new System.Drawing.Point(12, 361);
            this.lblLinieWym.Name = "lblLinieWym";
            this.lblLinieWym.Size = new System.Drawing.Size(95, 13);
            this.lblLinieWym.TabIndex = 138;
            this.lblLinieWym.Text = "Linie wymiarowe";
            this.lblLinieWym.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLiniaBiegu
            // 
            this.lblLiniaBiegu.AutoSize = true;
            this.lblLiniaBiegu.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblLiniaBiegu.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblLiniaBiegu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLiniaBiegu.Location = new System.Drawing.Point(12, 429);
            this.lblLiniaBiegu.Name = "lblLiniaBiegu";
            this.lblLiniaBiegu.Size = new System.Drawing.Size(65, 13);
            this.lblLiniaBiegu.TabIndex = 144;
            this.lblLiniaBiegu.Text = "Linia biegu";
            this.lblLiniaBiegu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panUstawienia
            // 
            this.panUstawienia.Controls.Add(this.lblEtykietaSchodow);
            this.panUstawienia.Controls.Add(this.lblLiniaBiegu);
            this.panUstawienia.Controls.Add(this.dkLabelWithLine1);
            this.panUstawienia.Controls.Add(this.dkLabelWithLine4);
            this.panUstawienia.Controls.Add(this.chkPokazEtykiete);
            this.panUstawienia.Controls.Add(this.btnCzcionkaLiniiWym);
            this.panUstawienia.Controls.Add(this.lblCzcionkaEtykiety);
            this.panUstawienia.Controls.Add(this.lblWybranaCzcionkaLiniiWym);
            this.panUstawienia.Controls.Add(this.lblWybranaCzcionkaEtykieta);
            this.panUstawienia.Controls.Add(this.lblCzcionkaLiniiWym);
            this.panUstawienia.Controls.Add(this.btnCzcionkaEtykieta);
            this.panUstawienia.Controls.Add(this.chkPokazLinieWym);
            this.panUstawienia.Controls.Add(this.Label26);
            this.panUstawienia.Controls.Add(this.lblLinieWym);
            this.panUstawienia.Controls.Add(this.label56);
            this.panUstawienia.Controls.Add(this.dkLabelWithLine2);
            this.panUstawienia.Controls.Add(this.Label25);
            this.panUstawienia.Controls.Add(this.numOdstepNumOdKrawLewej);
            this.panUstawienia.Controls.Add(this.cboIloscMiejsPoPrzec_Opis);
            this.panUstawienia.Controls.Add(this.numOdstepNumOdLiniiStopnia);
            this.panUstawienia.Controls.Add(this.cboIloscMiejsPoPrzec_Opis_SzerStopnia);
            this.panUstawienia.Controls.Add(this.label60);
            this.panUstawienia.Controls.Add(this.lblSepMiejscDzies);
            this.panUstawienia.Controls.Add(this.label64);
            this.panUstawienia.Controls.Add(this.cboSeparatorMiejscDzies);
            this.panUstawienia.Controls.Add(this.chkPokazKotyWys);
            this.panUstawienia.Controls.Add(this.btnCzcionkaNumStopni);
            this.panUstawienia.Controls.Add(this.lblNumStopni);
            this.panUstawienia.Controls.Add(this.lblWybranaCzcionkaNumStopni);
            this.panUstawienia.Controls.Add(this.chkPokazNumStopni);
            this.panUstawienia.Controls.Add(this.chkCzcionkaNumStopni);
            this.panUstawienia.Controls.Add(this.dkLabelWithLine3);
            this.panUstawienia.Location = new System.Drawing.Point(0, 2);
            this.panUstawienia.Name = "panUstawienia";
            this.panUstawienia.Size = new System.Drawing.Size(282, 445);
            this.panUstawienia.TabIndex = 145;
            // 
            // dkLabelWithLine1
            // 
            this.dkLabelWithLine1.Bevel = true;
            this.dkLabelWithLine1.BevelColor = System.Drawing.Color.White;
            this.dkLabelWithLine1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dkLabelWithLine1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.dkLabelWithLine1.LineColor = System.Drawing.Color.DarkGray;
            this.dkLabelWithLine1.Location = new System.Drawing.Point(14, 174);
            this.dkLabelWithLine1.Name = "dkLabelWithLine1";
            this.dkLabelWithLine1.Size = new System.Drawing.Size(262, 18);
            this.dkLabelWithLine1.TabIndex = 111;
            this.dkLabelWithLine1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dkLabelWithLine4
            // 
            this.dkLabelWithLine4.Bevel = true;
            this.dkLabelWithLine4.BevelColor = System.Drawing.Color.White;
            this.dkLabelWithLine4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dkLabelWithLine4.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.dkLabelWithLine4.LineColor = System.Drawing.Color.DarkGray;
            this.dkLabelWithLine4.Location = new System.Drawing.Point(17, 427);
            this.dkLabelWithLine4.Name = "dkLabelWithLine4";
            this.dkLabelWithLine4.Size = new System.Drawing.Size(262, 18);
            this.dkLabelWithLine4.TabIndex = 143;
            this.dkLabelWithLine4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dkLabelWithLine2
            // 
            this.dkLabelWithLine2.Bevel = true;
            this.dkLabelWithLine2.BevelColor = System.Drawing.Color.White;
            this.dkLabelWithLine2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dkLabelWithLine2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.dkLabelWithLine2.LineColor = System.Drawing.Color.DarkGray;
            this.dkLabelWithLine2.Location = new System.Drawing.Point(14, 359);
            this.dkLabelWithLine2.Name = "dkLabelWithLine2";
            this.dkLabelWithLine2.Size = new System.Drawing.Size(262, 18);
            this.dkLabelWithLine2.TabIndex = 137;
            this.dkLabelWithLine2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dkLabelWithLine3
            // 
            this.dkLabelWithLine3.Bevel = true;
            this.dkLabelWithLine3.BevelColor = System.Drawing.Color.White;
            this.dkLabelWithLine3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dkLabelWithLine3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.dkLabelWithLine3.LineColor = System.Drawing.Color.DarkGray;
            this.dkLabelWithLine3.Location = new System.Drawing.Point(14, 7);
            this.dkLabelWithLine3.Name = "dkLabelWithLine3";
            this.dkLabelWithLine3.Size = new System.Drawing.Size(262, 18);
            this.dkLabelWithLine3.TabIndex = 126;
            this.dkLabelWithLine3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panLiniaBiegu
            // 
            this.panLiniaBiegu.Location = new System.Drawing.Point(0, 447);
            this.panLiniaBiegu.Name = "panLiniaBiegu";
            this.panLiniaBiegu.Size = new System.Drawing.Size(282, 65);
            this.panLiniaBiegu.TabIndex = 146;
            // 
            // lblKolory
            // 
            this.lblKolory.AutoSize = true;
            this.lblKolory.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblKolory.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblKolory.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblKolory.Location = new System.Drawing.Point(12, 0);
            this.lblKolory.Name = "lblKolory";
            this.lblKolory.Size = new System.Drawing.Size(95, 13);
            this.lblKolory.TabIndex = 148;
            this.lblKolory.Text = "Kolory podglądu";
            this.lblKolory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // dkLabelWithLine5
            // 
            this.dkLabelWithLine5.Bevel = true;
            this.dkLabelWithLine5.BevelColor = System.Drawing.Color.White;
            this.dkLabelWithLine5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dkLabelWithLine5.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.dkLabelWithLine5.LineColor = System.Drawing.Color.DarkGray;
            this.dkLabelWithLine5.Location = new System.Drawing.Point(17, -2);
            this.dkLabelWithLine5.Name = "dkLabelWithLine5";
            this.dkLabelWithLine5.Size = new System.Drawing.Size(262, 18);
            this.dkLabelWithLine5.TabIndex = 147;
            this.dkLabelWithLine5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panKolory
            // 
            this.panKolory.Controls.Add(this.btnResetKolory);
            this.panKolory.Controls.Add(this.listBoxKolory);
            this.panKolory.Controls.Add(this.btnKolor);
            this.panKolory.Controls.Add(this.lblKolory);
            this.panKolory.Controls.Add(this.dkLabelWithLine5);
            this.panKolory.Location = new System.Drawing.Point(0, 518);
            this.panKolory.Name = "panKolory";
            this.panKolory.Size = new System.Drawing.Size(282, 250);
            this.panKolory.TabIndex = 149;
            // 
            // btnResetKolory
            // 
            this.btnResetKolory.Location = new System.Drawing.Point(37, 204);
            this.btnResetKolory.Name = "btnResetKolory";
            this.btnResetKolory.Size = new System.Drawing.Size(131, 23);
            this.btnResetKolory.TabIndex = 152;
            this.btnResetKolory.Text = "Przywróć domyślne";
            this.btnResetKolory.UseVisualStyleBackColor = true;
            this.btnResetKolory.Click += new System.EventHandler(this.btnResetKolory_Click);
            // 
            // listBoxKolory
            // 
            this.listBoxKolory.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.listBoxKolory.FormattingEnabled = true;
            this.listBoxKolory.ItemHeight = 15;
            this.listBoxKolory.Items.AddRange(new object[] {
            "Tło",
            "Stopnie",
            "Podstopnie",
            "Poręcze",
            "Policzki",
            "Numeracja stopni",
            "Etykieta schodów",
            "Linie wymiarowe",
            "Liczby wymiarowe",
            "Linia biegu",
            "Otwór w stropie"});
            this.listBoxKolory.Location = new System.Drawing.Point(37, 29);
            this.listBoxKolory.Name = "listBoxKolory";
            this.listBoxKolory.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
            this.listBoxKolory.Size = new System.Drawing.Size(225, 169);
            this.listBoxKolory.TabIndex = 151;
            this.listBoxKolory.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.listBoxKolory_DrawItem);
            this.listBoxKolory.DoubleClick += new System.EventHandler(this.listBoxKolory_DoubleClick);
            // 
            // btnKolor
            // 
            this.btnKolor.Location = new System.Drawing.Point(174, 204);
            this.btnKolor.Name = "btnKolor";
            this.btnKolor.Size = new System.Drawing.Size(88, 23);
            this.btnKolor.TabIndex = 150;
            this.btnKolor.Text = "Edytuj...";
            this.btnKolor.UseVisualStyleBackColor = true;
            this.btnKolor.Click += new System.EventHandler(this.btnKolor_Click);
            // 
            // frmPropsUstawieniaRysunku
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 770);
            this.Controls.Add(this.panKolory);
            this.Controls.Add(this.panLiniaBiegu);
            this.Controls.Add(this.panUstawienia);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPropsUstawieniaRysunku";
            this.Text = "Ustawienia rysunku";
            this.Load += new System.EventHandler(this.frmPropsUstawieniaRysunku_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numOdstepNumOdKrawLewej)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOdstepNumOdLiniiStopnia)).EndInit();
            this.panUstawienia.ResumeLayout(false);
            this.panUstawienia.PerformLayout();
            this.panKolory.ResumeLayout(false);
            this.panKolory.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Docked child forms in the order of GetPanelNames; index 0 is the walking-line form,
        /// which DoPage addresses directly.
        /// </summary>
        private List<Form> liDockedForms = new List<Form>();
        /// <summary>
        /// Parallel to liDockedForms: the size each docked form had before it was docked.
        /// </summary>
        private List<Size> liDockedFormsDefSizes = new List<Size>();
        /// <summary>
        /// One colour per list box row, in row order; it stays empty until DoPage runs with data.
        /// </summary>
        private List<Color> liKoloryRys = new List<Color>();
        /// <summary>
        /// Brush for unselected item text, created on the first draw and reused by later DrawItem
        /// calls.
        /// </summary>
        private SolidBrush foreColorBrush;
        /// <summary>
        /// The data object is kept by reference: every handler changes it in place and then raises
        /// Changed.
        /// </summary>
        public frmPropsUstawieniaRysunku(GarbeLor.Schody2D myData)
        {
            //This call is required by the
            InitializeComponent();
            //Add any initialization after the
            data = myData;
            // Records the size right after InitializeComponent; GetDefaultSize replaces it once
            // the panels have their final heights.
            myDefaultSize = this.Size;
        }

        private void frmPropsUstawieniaRysunku_Load(System.Object sender, System.EventArgs e)
        {
            // Must run before the panel is repositioned, because it changes panLiniaBiegu's
            // height.
            DockForms();
            // Moves the colours panel below the walking-line panel, after DockForms has resized
            // that panel to the docked form's height.
            panKolory.Location = new Point(panKolory.Left, panLiniaBiegu.Bottom);
        }
        #region IDockableForm

        /// <summary>
        /// Shared with the docked forms: DockForms passes this same reference to the walking-line
        /// form.
        /// </summary>
        private GarbeLor.Schody2D data;
        private Size myDefaultSize;

        /// <summary>
        /// Copies the data into the controls. Assigning Text on a DropDownList combo selects the
        /// matching item; when the selection changes, its SelectedIndexChanged handler writes the
        /// same index back and raises Changed.
        /// </summary>
        private void DoPage()
        {
            chkPokazEtykiete.Checked = data.Opis.Pokaz;
            lblWybranaCzcionkaEtykieta.Text = data.Opis.Etykieta.Czcionka.Name;
            int id = data.Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia;
            // The stored value is used as an item index, so it must be 0 to 2. The index equals
            // the number of decimal places ("0", "0.0", "0.00"), because the handlers store
            // SelectedIndex.
            cboIloscMiejsPoPrzec_Opis.Text = cboIloscMiejsPoPrzec_Opis.Items[id].ToString();
            id = data.Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia;
            cboIloscMiejsPoPrzec_Opis_SzerStopnia.Text = cboIloscMiejsPoPrzec_Opis_SzerStopnia.Items[id].ToString();
            // Relies on kropka and przecinek converting to 0 and 1, matching the item order. The
            // handler maps the index back the same way.
            cboSeparatorMiejscDzies.SelectedIndex = (int)data.Opis.Etykieta.SeparatorMiejscDzies;

            chkPokazNumStopni.Checked = data.Opis.NumeracjaStopni.Pokaz;
            chkPokazKotyWys.Checked = data.Opis.NumeracjaStopni.PokazKotyWys;
            lblWybranaCzcionkaNumStopni.Text = data.Opis.NumeracjaStopni.Czcionka.Name;
            // Offsets are stored as float and cast to decimal. The ValueChanged handlers see these
            // assignments but return early, because the spinner has no focus.
            numOdstepNumOdKrawLewej.Value = (decimal)data.Opis.NumeracjaStopni.OdstepOdKrawLewej;
            numOdstepNumOdLiniiStopnia.Value = (decimal)data.Opis.NumeracjaStopni.OdstepOdKrawStopnia;

            // This check box is hidden by the designer but still mirrors the flag.
            chkPokazLinieWym.Checked = data.Podglad.PokazLinieWymiar;
            // The caption comes from the GarbeLor.cLiniaWymiarowa.TextFont font, not from a field
            // of data.
            lblWybranaCzcionkaLiniiWym.Text = GarbeLor.cLiniaWymiarowa.TextFont.Name;

            // Index 0 is the walking-line form created in DockForms. DockForms runs on Load, so
            // DoPage must not run before the form has loaded.
            liDockedForms[0].Visible = true;
            ((IDockableForm)liDockedForms[0]).DoPage();


            // The colour list is reloaded from the data on every DoPage. Edits are written to the
            // data as they are made, so reloading keeps them.
            if (data != null)
            { 
                // Cleared before the refill, so the list always holds exactly eleven entries after
                // this block.
                liKoloryRys.Clear();
                // The add order must match the list box rows and the indexes used by
                // SetKoloryUzytk.
                liKoloryRys.Add(data.Podglad.KolorUzytk.Tlo);
                liKoloryRys.Add(data.Podglad.KolorUzytk.Stopnie);
                liKoloryRys.Add(data.Podglad.KolorUzytk.Podstopnie);
                liKoloryRys.Add(data.Podglad.KolorUzytk.Porecze);
                liKoloryRys.Add(data.Podglad.KolorUzytk.Policzki);
                liKoloryRys.Add(data.Podglad.KolorUzytk.NumeracjaStopni);
                liKoloryRys.Add(data.Podglad.KolorUzytk.Opis);
                liKoloryRys.Add(data.Podglad.KolorUzytk.LinieWymiarowe);
                liKoloryRys.Add(data.Podglad.KolorUzytk.LiczbyWymiarowe);
                liKoloryRys.Add(data.Podglad.KolorUzytk.LiniaBiegu);
                liKoloryRys.Add(data.Podglad.KolorUzytk.OtworWstropie);
            }
            // Forces the owner-drawn rows to repaint with the reloaded swatches.
            listBoxKolory.Invalidate();
        }

        /// <summary>
        /// Each entry's key selects the switch case in DockForms and becomes the docked form's
        /// Name; its value becomes the form's Text. There is one entry at present.
        /// </summary>
        private List<DictionaryEntry> GetPanelNames()
        {
            List<DictionaryEntry> l = new List<DictionaryEntry>();
            // w kolejnosci wyswietlania, od dolu:
            l.Add(new DictionaryEntry("panLiniaBiegu", "Linia biegu"));
            return l;
        }

        /// <summary>
        /// For each panel entry, creates the child form, sizes the host panel, records the form's
        /// default size, subscribes to its Changed event, docks it and hides it. Every key needs a
        /// case in the switch; otherwise f and p keep their previous values, which are null for the
        /// first entry.
        /// </summary>
        private void DockForms()
        {
            List<DictionaryEntry> lPanels = GetPanelNames();
            Form f = null;
            Panel p = null;

            foreach (DictionaryEntry de in lPanels)
            {
                switch (de.Key.ToString())
                {
                    case "panLiniaBiegu":
                        // The child form gets the same data reference, so its edits land in the
                        // object this form edits.
                        f = new frmPropsLiniaBiegu(data);
                        // The host panel takes the docked form's height so the panels below can be
                        // stacked against it.
                        panLiniaBiegu.Size = new System.Drawing.Size(panLiniaBiegu.Width, f.Height);
                        p = panLiniaBiegu;
                        break;
                }
                f.Name = de.Key.ToString();
                f.Text = de.Value.ToString();
                // Kept in step with liDockedForms: one default size per docked form, in the same
                // order.
                liDockedFormsDefSizes.Add(f.Size);
                // A form that does not implement IDockableForm makes the cast throw. The exception
                // is swallowed, so that form is still docked but its changes are not forwarded.
                try
                {
                    ((IDockableForm)f).Changed +=
                        new System.EventHandler(this.DockedForm_Changed);
                }
                catch { }
                cUtilities.DockWinInControl(f, p);
                // Hidden until DoPage makes it visible.
                f.Visible = false;
                // The add order fixes the index, so this form is liDockedForms[0].
                liDockedForms.Add(f);
            }
        }

        /// <summary>
        /// Re-raised through OnChanged, so subscribers receive this form as the sender, not the
        /// child form.
        /// </summary>
        private void DockedForm_Changed(object sender, System.EventArgs e)
        {
            OnChanged(e);
        }

        /// <summary>
        /// For example, if the docked form is 65 high and Padding.Top is 0, the height is 445 + 65
        /// + 250 + 0 = 760.
        /// </summary>
        public Size GetDefaultSize()
        {
            // Height is the sum of the three stacked panels plus the top padding, so it follows
            // the walking-line panel's resized height.
            myDefaultSize = new System.Drawing.Size(
                this.Width,
                panUstawienia.Height + panLiniaBiegu.Height + panKolory.Height + this.Padding.Top);
            return myDefaultSize;
        }

        public string GetDefaultName()
        {
            return this.Text;
        }



        #endregion

        #region Events

        /// <summary>
        /// The explicit interface member lets the host call DoPage through IDockableForm while the
        /// method itself stays private.
        /// </summary>
        void IDockableForm.DoPage()
        {
            DoPage();
        }

        public event System.EventHandler Changed;
        /// <summary>
        /// Returns the live object, not a copy, so the caller sees every edit made here.
        /// </summary>
        public GarbeLor.Schody2D GetData()
        {
            return data;
        }

        /// <summary>
        /// Passes the new data on to every docked form. Forms whose cast or SetData throws are
        /// skipped silently.
        /// </summary>
        public void SetData(GarbeLor.Schody2D value)
        {
            // Only the reference is replaced; the controls keep showing the old values until
            // DoPage runs.
            data = value;
            foreach (Form o in liDockedForms)
            {
                try
                {
                    ((IDockableForm)o).SetData(value);
                }
                catch { }
            }
        }

        /// <summary>
        /// Changed is null when nothing has subscribed, and the check prevents a
        /// NullReferenceException.
        /// </summary>
        protected virtual void OnChanged(System.EventArgs e)
        {
            if (Changed != null)
            {
                Changed(this, e);
            }
        }

        #endregion
        /// <summary>
        /// On a CheckBox the Checked state toggles before Click fires, so Checked already holds the
        /// new value here.
        /// </summary>
        private void chkPokazEtykiete_Click(object sender, System.EventArgs e)
        {
            data.Opis.Pokaz = chkPokazEtykiete.Checked;
            OnChanged(e);
        }

        /// <summary>
        /// PokazKotyWys is written here and in the Click handler. A user click therefore runs both
        /// and raises Changed twice, while a programmatic Checked change in DoPage runs only this
        /// one.
        /// </summary>
        private void chkPokazKotwyWysokosci_CheckedChanged(object sender, System.EventArgs e)
        {
            data.Opis.NumeracjaStopni.PokazKotyWys = chkPokazKotyWys.Checked;
            OnChanged(e);
        }

        /// <summary>
        /// Stores the selected index, for example 2 for "0.00", which DoPage later uses as the item
        /// index.
        /// </summary>
        private void cboIloscMiejsPoPrzec_Opis_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            data.Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia = cboIloscMiejsPoPrzec_Opis.SelectedIndex;
            OnChanged(e);
        }

        private void cboIloscMiejsPoPrzec_Opis_SzerStopnia_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            data.Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia = cboIloscMiejsPoPrzec_Opis_SzerStopnia.SelectedIndex;
            OnChanged(e);
        }
        private void cboSeparatorMiejscDzies_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            // Only indices 0 and 1 change the separator; any other index leaves it as it was but
            // still raises Changed.
            if (cboSeparatorMiejscDzies.SelectedIndex == 0)
            {
                data.Opis.Etykieta.SeparatorMiejscDzies = GarbeLor.enSeparatorMiejscDzies.Kropka;
            }
            if (cboSeparatorMiejscDzies.SelectedIndex == 1)
            {
                data.Opis.Etykieta.SeparatorMiejscDzies = GarbeLor.enSeparatorMiejscDzies.Przecinek;
            }
            OnChanged(e);
        }

        /// <summary>
        /// Writes the flag after updating Enabled; both follow the new Checked value, because Click
        /// fires after the toggle.
        /// </summary>
        private void chkPokazNumStopni_Click(object sender, System.EventArgs e)
        {
            // Step height marks can be toggled only while step numbering is shown.
            if (chkPokazNumStopni.Checked)
            {
                chkPokazKotyWys.Enabled = true;
            }
            else
            {
                chkPokazKotyWys.Enabled = false;
            }
            data.Opis.NumeracjaStopni.Pokaz = chkPokazNumStopni.Checked;

            OnChanged(e);
        }

        private void chkPokazKotwyWysokosci_Click(object sender, System.EventArgs e)
        {
            data.Opis.NumeracjaStopni.PokazKotyWys = chkPokazKotyWys.Checked;
            OnChanged(e);
        }

        /// <summary>
        /// Clamps the left offset to the width of the first run and derives the right offset as the
        /// remainder. For example, width 100 and input 120 gives left 100 and right 0; input 30
        /// gives right 70.
        /// </summary>
        private void numOdstepNumOdKrawLewej_Validated(object sender, System.EventArgs e)
        {
            // The spinner has no decimal places, so the value is a whole number before the float
            // cast.
            float value = (float)numOdstepNumOdKrawLewej.Value;


            // Requires data.Biegi to have at least one element, and element 0 must be a
            // GarbeLor.Bieg2D or the cast throws.
            if (value > ((GarbeLor.Bieg2D)data.Biegi[0]).Szerokosc)
            {
                value = ((GarbeLor.Bieg2D)data.Biegi[0]).Szerokosc;
            }

            data.Opis.NumeracjaStopni.OdstepOdKrawLewej = value;
            data.Opis.NumeracjaStopni.OdstepOdKrawPrawej = ((GarbeLor.Bieg2D)data.Biegi[0]).Szerokosc - data.Opis.NumeracjaStopni.OdstepOdKrawLewej;
            OnChanged(e);
        }

        /// <summary>
        /// Forwards only while the control has focus, so the value DoPage assigns to it is not
        /// written back and raises no Changed.
        /// </summary>
        private void numOdstepNumOdKrawLewej_Opis_ValueChanged(object sender, System.EventArgs e)
        {
            if (!numOdstepNumOdKrawLewej.Focused)
            {
                return;
            }

            // Calls the Validated logic directly, so the data follows every spin or keystroke.
            // When focus leaves, Validated runs again and raises a second Changed.
            numOdstepNumOdKrawLewej_Validated(sender, e);

        }

        /// <summary>
        /// Clamps the offset to the step width of the first run. The control's value is left as
        /// typed.
        /// </summary>
        private void numOdstepNumOdLiniiStopnia_Validated(object sender, System.EventArgs e)
        {

            // Unlike the left offset, no second value is derived from this one; only
            // OdstepOdKrawStopnia is written.
            if ((float)numOdstepNumOdLiniiStopnia.Value > ((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.Szerokosc)
            {
                data.Opis.NumeracjaStopni.OdstepOdKrawStopnia = ((GarbeLor.Bieg2D)data.Biegi[0]).Stopien.Szerokosc;
            }
            else
            {
                data.Opis.NumeracjaStopni.OdstepOdKrawStopnia = (float)numOdstepNumOdLiniiStopnia.Value;
            }
            OnChanged(e);
        }

        /// <summary>
        /// Same focus rule as the left-edge offset: only user edits are forwarded.
        /// </summary>
        private void numOdstepNumOdLiniiStopnia_Opis_ValueChanged(object sender, System.EventArgs e)
        {
            if (!numOdstepNumOdLiniiStopnia.Focused)
            {
                return;
            }

            numOdstepNumOdLiniiStopnia_Validated(sender, e);

        }

        private void chkPokazLinieWym_Click(object sender, System.EventArgs e)
        {
            data.Podglad.PokazLinieWymiar = chkPokazLinieWym.Checked;
            OnChanged(e);
        }

        /// <summary>
        /// The dialog opens at the label's current font. Cancelling leaves the data unchanged and
        /// raises no Changed.
        /// </summary>
        private void btnCzcionkaEtykieta_Click(object sender, System.EventArgs e)
        {
            fontDialog1.Font = data.Opis.Etykieta.Czcionka;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                data.Opis.Etykieta.Czcionka = fontDialog1.Font;
                OnChanged(e);
            }
        }

        private void btnCzcionkaNumStopni_Click(object sender, System.EventArgs e)
        {
            fontDialog1.Font = data.Opis.NumeracjaStopni.Czcionka;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                data.Opis.NumeracjaStopni.Czcionka = fontDialog1.Font;
                OnChanged(e);
            }
        }

        /// <summary>
        /// The dialog opens at the shared GarbeLor.cLiniaWymiarowa.TextFont, and the choice is
        /// stored in data.Opis.CzcionkaLiniiWymiarowych.
        /// </summary>
        private void btnCzcionkaLiniiWym_Click(object sender, System.EventArgs e)
        {
            fontDialog1.Font = GarbeLor.cLiniaWymiarowa.TextFont;
            if (fontDialog1.ShowDialog() == DialogResult.OK)
            {
                data.Opis.CzcionkaLiniiWymiarowych = fontDialog1.Font;
                OnChanged(e);
            }
        }
        #region "Kolory"

        /// <summary>
        /// Paints one row: it clears the bounds, fills the selection background, then draws the
        /// colour swatch with a black outline and the row caption to its right.
        /// </summary>
        private void listBoxKolory_DrawItem(object sender, DrawItemEventArgs e)
        {
            // DrawItem can be called with index -1 when there is no item to draw. The colours come
            // with the first DoPage that has data; Mono paints the list of a collapsed, still empty
            // panel before that.
            if (e.Index == -1 || e.Index >= liKoloryRys.Count)
            {
                return;
            }

            // The text brush is cached across DrawItem calls and recreated only when the item fore
            // colour changes; the old brush is disposed first.
            if (foreColorBrush == null)
            {
                foreColorBrush = new SolidBrush(e.ForeColor);
            }
            else if (foreColorBrush.Color != e.ForeColor)
            {
                foreColorBrush.Dispose();
                foreColorBrush = new SolidBrush(e.ForeColor);
            }

            Brush txtBrush;

            // Selected items use the system highlight text colour; others use the item fore
            // colour.
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                txtBrush = SystemBrushes.HighlightText;
            }
            else
            {
                txtBrush = foreColorBrush;
            }

            Font font = listBoxKolory.Font;
            Graphics g = e.Graphics;
            Rectangle rect = e.Bounds;

            // Width in pixels of the colour swatch. Item text starts 5 px to its right, at x = 49.
            int iLeftRozmiar = 44;

            Color col = listBoxKolory.BackColor;
            Color colHighlight = SystemColors.Highlight;

            // The whole row is first cleared with the list back colour, then filled again with the
            // highlight colour when selected or with the back colour otherwise.
            g.FillRectangle(new SolidBrush(col), rect);
            SolidBrush tlo;
            if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
            {
                tlo = new SolidBrush(colHighlight);
            }
            else
            {
                tlo = new SolidBrush(col);
            }
            g.FillRectangle(tlo, e.Bounds);
            // The temporary brushes are disposed on each call; only the cached text brush lives
            // on.
            tlo.Dispose();



            // The swatch is inset 2 px from the top and left, and its height is reduced by 4. With
            // ItemHeight 15 it is 44 by 11 pixels.
            rect.Width = iLeftRozmiar;
            rect.Height -= 4;
            rect.X += 2;
            rect.Y += 2;
            // Item index doubles as the colour index: the eleven list box entries and liKoloryRys
            // share one order, the same order SetKoloryUzytk maps back to the data.
            SolidBrush colBrush = new SolidBrush(liKoloryRys[e.Index]);
            g.FillRectangle(colBrush, rect);
            // The black outline keeps light swatches, such as the white defaults, visible against
            // the list background.
            g.DrawRectangle(Pens.Black, rect);

            // The text is drawn at rect.Y - 2, which is the item's top edge, because rect was
            // moved down 2 for the swatch.
            g.DrawString((string)listBoxKolory.Items[e.Index], font, txtBrush, iLeftRozmiar + 5, rect.Y - 2);
            colBrush.Dispose();
        }

        private void btnKolor_Click(object sender, EventArgs e)
        {

            // FullOpen shows the custom-colour part of the dialog when it opens.
            colorDialog1.FullOpen = true;
            if (colorDialog1.ShowDialog() == DialogResult.OK)
            {
                // The list allows extended multi-selection, so one chosen colour is applied to
                // every selected entry.
                foreach (int iIndex in listBoxKolory.SelectedIndices)
                {
                    // When nothing is selected, no entry changes, but SetKoloryUzytk still writes
                    // all colours back and raises Changed.
                    liKoloryRys[iIndex] = colorDialog1.Color;
                }
                SetKoloryUzytk();
                listBoxKolory.Invalidate();
            }
        }
        /// <summary>
        /// Maps liKoloryRys by position: 0 background through 10 ceiling opening. It needs all
        /// eleven entries. The Count guard skips the write-back, and the Changed event, until
        /// DoPage has filled the list.
        /// </summary>
        private void SetKoloryUzytk()
        {
            if (data != null && liKoloryRys.Count > 0)
            { 
                data.Podglad.KolorUzytk.Tlo = liKoloryRys[0];
                data.Podglad.KolorUzytk.Stopnie = liKoloryRys[1];
                data.Podglad.KolorUzytk.Podstopnie = liKoloryRys[2];
                data.Podglad.KolorUzytk.Porecze = liKoloryRys[3];
                data.Podglad.KolorUzytk.Policzki = liKoloryRys[4];
                data.Podglad.KolorUzytk.NumeracjaStopni = liKoloryRys[5];
                data.Podglad.KolorUzytk.Opis = liKoloryRys[6];
                data.Podglad.KolorUzytk.LinieWymiarowe = liKoloryRys[7];
                data.Podglad.KolorUzytk.LiczbyWymiarowe = liKoloryRys[8];
                data.Podglad.KolorUzytk.LiniaBiegu = liKoloryRys[9];
                data.Podglad.KolorUzytk.OtworWstropie = liKoloryRys[10];
                // EventArgs.Empty is used because this path has no originating event to pass on.
                OnChanged(EventArgs.Empty);
            }
        }

        /// <summary>
        /// Sets every entry to white, then overrides background (black), dimension lines (gray) and
        /// ceiling opening (MediumSlateBlue). It then writes the colours back to the data and
        /// raises Changed.
        /// </summary>
        private void SetDomyslneKoloryUzytk()
        {
            // 0: tlo
            // 1: stopnie
            // 2: podstopnie
            // 3: poreecze
            // 4: policzki
            // 5: numeracja
            // 6: tekst opisu (etykieta)
            // 7: linie wymiarowe
            // 8: liczby wymiarowe
            // 9: Linia biegu
            // 10: Otwor w stropie

            for (int i = 0; i < liKoloryRys.Count; i++)
            { 
                // The loop covers the current entries, which are eleven once DoPage has filled the
                // list.
                liKoloryRys[i] = System.Drawing.Color.White;
            }
            liKoloryRys[0] = System.Drawing.Color.Black;
            liKoloryRys[7] = System.Drawing.Color.Gray;
            liKoloryRys[10] = System.Drawing.Color.MediumSlateBlue;
            SetKoloryUzytk();
        }
        private void listBoxKolory_DoubleClick(object sender, EventArgs e)
        {
            // A double click opens the same colour dialog as the edit button.
            btnKolor_Click(btnKolor, EventArgs.Empty);
        }

        /// <summary>
        /// The defaults are written into the data at once and Changed is raised, with no
        /// confirmation step.
        /// </summary>
        private void btnResetKolory_Click(object sender, EventArgs e)
        {
            SetDomyslneKoloryUzytk();
        }
        #endregion
    }
}
