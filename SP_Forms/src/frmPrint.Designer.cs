using dkWinControlsLib;
using GarbeLor;
using SP_Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Resources;
using RaldeRio.SP_PrintPreviewDialog;
namespace SP_Forms
{
	partial class frmPrint
    {
		
		//Required by the Windows Form Designer
		private System.ComponentModel.IContainer components;
		
		internal System.Windows.Forms.Label lblDrukarka;
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.
		//Do not modify it using the code editor.
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.lblDrukarka = new System.Windows.Forms.Label();
			this.panOpisPodstawy = new System.Windows.Forms.Panel();
			this.cboPrinters = new System.Windows.Forms.ComboBox();
			this.cboTypWydruku = new System.Windows.Forms.ComboBox();
			this.lblTypWydruku = new System.Windows.Forms.Label();
			this.cboSkala = new System.Windows.Forms.ComboBox();
			this.radDopasujDoStrony = new System.Windows.Forms.RadioButton();
			this.lblWybranyPapier = new System.Windows.Forms.Label();
			this.radSkala = new System.Windows.Forms.RadioButton();
			this.btnPageSettings = new System.Windows.Forms.Button();
			this.lblPapier = new System.Windows.Forms.Label();
			this.btnPrinterSettings = new System.Windows.Forms.Button();
			this.lblWybranaDrukarka = new System.Windows.Forms.Label();
			this.btnDrukuj = new System.Windows.Forms.Button();
			this.checkedListBox1 = new System.Windows.Forms.CheckedListBox();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.lblWYborStopni = new System.Windows.Forms.Label();
			this.panOpisPodstawy.SuspendLayout();
			this.SuspendLayout();
			// 
			// lblDrukarka
			// 
			this.lblDrukarka.AutoSize = true;
			this.lblDrukarka.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblDrukarka.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDrukarka.Location = new System.Drawing.Point(0, 45);
			this.lblDrukarka.Name = "lblDrukarka";
			this.lblDrukarka.Size = new System.Drawing.Size(57, 13);
			this.lblDrukarka.TabIndex = 101;
			this.lblDrukarka.Text = "Drukarka:";
			this.lblDrukarka.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// panOpisPodstawy
			// 
			this.panOpisPodstawy.Controls.Add(this.cboPrinters);
			this.panOpisPodstawy.Controls.Add(this.cboTypWydruku);
			this.panOpisPodstawy.Controls.Add(this.lblTypWydruku);
			this.panOpisPodstawy.Controls.Add(this.cboSkala);
			this.panOpisPodstawy.Controls.Add(this.radDopasujDoStrony);
			this.panOpisPodstawy.Controls.Add(this.lblWybranyPapier);
			this.panOpisPodstawy.Controls.Add(this.radSkala);
			this.panOpisPodstawy.Controls.Add(this.btnPageSettings);
			this.panOpisPodstawy.Controls.Add(this.lblPapier);
			this.panOpisPodstawy.Controls.Add(this.lblDrukarka);
			this.panOpisPodstawy.Location = new System.Drawing.Point(10, 16);
			this.panOpisPodstawy.Name = "panOpisPodstawy";
			this.panOpisPodstawy.Size = new System.Drawing.Size(247, 200);
			this.panOpisPodstawy.TabIndex = 109;
			// 
			// cboPrinters
			// 
			this.cboPrinters.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboPrinters.FormattingEnabled = true;
			this.cboPrinters.Items.AddRange(new object[] {
            "Oferta",
            "Pełny rzut schodów",
            "Stopnie",
            "Policzki",
            "Zestawienia"});
			this.cboPrinters.Location = new System.Drawing.Point(0, 61);
			this.cboPrinters.Name = "cboPrinters";
			this.cboPrinters.Size = new System.Drawing.Size(247, 21);
			this.cboPrinters.TabIndex = 112;
			// 
			// cboTypWydruku
			// 
			this.cboTypWydruku.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboTypWydruku.FormattingEnabled = true;
			this.cboTypWydruku.Items.AddRange(new object[] {
            "Oferta",
            "Pełny rzut schodów",
            "Stopnie",
            "Policzki",
            "Zestawienia"});
			this.cboTypWydruku.Location = new System.Drawing.Point(0, 18);
			this.cboTypWydruku.Name = "cboTypWydruku";
			this.cboTypWydruku.Size = new System.Drawing.Size(247, 21);
			this.cboTypWydruku.TabIndex = 110;
			// 
			// lblTypWydruku
			// 
			this.lblTypWydruku.AutoSize = true;
			this.lblTypWydruku.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblTypWydruku.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblTypWydruku.Location = new System.Drawing.Point(0, 3);
			this.lblTypWydruku.Name = "lblTypWydruku";
			this.lblTypWydruku.Size = new System.Drawing.Size(93, 13);
			this.lblTypWydruku.TabIndex = 111;
			this.lblTypWydruku.Text = "Rodzaj wydruku:";
			this.lblTypWydruku.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboSkala
			// 
			this.cboSkala.FormattingEnabled = true;
			this.cboSkala.Items.AddRange(new object[] {
            "1:1",
            "1:5",
            "1:10",
            "1:20",
            "1:50",
            "1:100",
            "1:200"});
			this.cboSkala.Location = new System.Drawing.Point(99, 146);
			this.cboSkala.Name = "cboSkala";
			this.cboSkala.Size = new System.Drawing.Size(81, 21);
			this.cboSkala.TabIndex = 109;
			// 
			// radDopasujDoStrony
			// 
			this.radDopasujDoStrony.AutoSize = true;
			this.radDopasujDoStrony.Location = new System.Drawing.Point(17, 172);
			this.radDopasujDoStrony.Name = "radDopasujDoStrony";
			this.radDopasujDoStrony.Size = new System.Drawing.Size(120, 17);
			this.radDopasujDoStrony.TabIndex = 108;
			this.radDopasujDoStrony.TabStop = true;
			this.radDopasujDoStrony.Text = "Dopasuj do strony";
			this.radDopasujDoStrony.UseVisualStyleBackColor = true;
			// 
			// lblWybranyPapier
			// 
			this.lblWybranyPapier.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblWybranyPapier.Location = new System.Drawing.Point(0, 106);
			this.lblWybranyPapier.Name = "lblWybranyPapier";
			this.lblWybranyPapier.Size = new System.Drawing.Size(93, 20);
			this.lblWybranyPapier.TabIndex = 105;
			this.lblWybranyPapier.Text = "A?";
			this.lblWybranyPapier.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// radSkala
			// 
			this.radSkala.AutoSize = true;
			this.radSkala.Location = new System.Drawing.Point(17, 149);
			this.radSkala.Name = "radSkala";
			this.radSkala.Size = new System.Drawing.Size(55, 17);
			this.radSkala.TabIndex = 107;
			this.radSkala.TabStop = true;
			this.radSkala.Text = "Skala:";
			this.radSkala.UseVisualStyleBackColor = true;
			// 
			// btnPageSettings
			// 
			this.btnPageSettings.Location = new System.Drawing.Point(99, 105);
			this.btnPageSettings.Name = "btnPageSettings";
			this.btnPageSettings.Size = new System.Drawing.Size(148, 23);
			this.btnPageSettings.TabIndex = 106;
			this.btnPageSettings.Text = "Ustawienia strony...";
			this.btnPageSettings.UseVisualStyleBackColor = true;
			// 
			// lblPapier
			// 
			this.lblPapier.AutoSize = true;
			this.lblPapier.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblPapier.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPapier.Location = new System.Drawing.Point(0, 89);
			this.lblPapier.Name = "lblPapier";
			this.lblPapier.Size = new System.Drawing.Size(42, 13);
			this.lblPapier.TabIndex = 104;
			this.lblPapier.Text = "Papier:";
			this.lblPapier.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// btnPrinterSettings
			// 
			this.btnPrinterSettings.Location = new System.Drawing.Point(186, 395);
			this.btnPrinterSettings.Name = "btnPrinterSettings";
			this.btnPrinterSettings.Size = new System.Drawing.Size(66, 20);
			this.btnPrinterSettings.TabIndex = 103;
			this.btnPrinterSettings.Text = "Zmień...";
			this.btnPrinterSettings.UseVisualStyleBackColor = true;
			this.btnPrinterSettings.Visible = false;
			// 
			// lblWybranaDrukarka
			// 
			this.lblWybranaDrukarka.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblWybranaDrukarka.Location = new System.Drawing.Point(10, 394);
			this.lblWybranaDrukarka.Name = "lblWybranaDrukarka";
			this.lblWybranaDrukarka.Size = new System.Drawing.Size(169, 21);
			this.lblWybranaDrukarka.TabIndex = 102;
			this.lblWybranaDrukarka.Text = "Selected printer";
			this.lblWybranaDrukarka.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblWybranaDrukarka.Visible = false;
			// 
			// btnDrukuj
			// 
			this.btnDrukuj.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
			this.btnDrukuj.Location = new System.Drawing.Point(63, 345);
			this.btnDrukuj.Name = "btnDrukuj";
			this.btnDrukuj.Size = new System.Drawing.Size(142, 27);
			this.btnDrukuj.TabIndex = 110;
			this.btnDrukuj.Text = "Drukuj";
			this.btnDrukuj.UseVisualStyleBackColor = true;
			// 
			// checkedListBox1
			// 
			this.checkedListBox1.FormattingEnabled = true;
			this.checkedListBox1.Items.AddRange(new object[] {
            "1-5, 9-12, 17-18",
            "6",
            "7",
            "8",
            "13",
            "14",
            "15",
            "16"});
			this.checkedListBox1.Location = new System.Drawing.Point(10, 254);
			this.checkedListBox1.Name = "checkedListBox1";
			this.checkedListBox1.Size = new System.Drawing.Size(247, 72);
			this.checkedListBox1.TabIndex = 111;
			// 
			// printDocument1
			// 
			this.printDocument1.OriginAtMargins = true;
			// 
			// pageSetupDialog1
			// 
			this.pageSetupDialog1.Document = this.printDocument1;
			this.pageSetupDialog1.EnableMetric = true;
			// 
			// printDialog1
			// 
			this.printDialog1.Document = this.printDocument1;
			// 
			// lblWYborStopni
			// 
			this.lblWYborStopni.AutoSize = true;
			this.lblWYborStopni.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblWYborStopni.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblWYborStopni.Location = new System.Drawing.Point(10, 238);
			this.lblWYborStopni.Name = "lblWYborStopni";
			this.lblWYborStopni.Size = new System.Drawing.Size(50, 13);
			this.lblWYborStopni.TabIndex = 112;
			this.lblWYborStopni.Text = "Stopnie:";
			this.lblWYborStopni.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// frmPrint
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(267, 387);
			this.Controls.Add(this.lblWYborStopni);
			this.Controls.Add(this.checkedListBox1);
			this.Controls.Add(this.btnDrukuj);
			this.Controls.Add(this.panOpisPodstawy);
			this.Controls.Add(this.btnPrinterSettings);
			this.Controls.Add(this.lblWybranaDrukarka);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmPrint";
			this.Padding = new System.Windows.Forms.Padding(0, 159, 0, 0);
			this.Text = "Opis";
			this.Load += new System.EventHandler(this.frmPrint_Load);
			this.panOpisPodstawy.ResumeLayout(false);
			this.panOpisPodstawy.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		private System.Windows.Forms.Panel panOpisPodstawy;
		private System.Windows.Forms.Button btnPrinterSettings;
		private System.Windows.Forms.Label lblWybranaDrukarka;
		private System.Windows.Forms.Label lblWybranyPapier;
		internal System.Windows.Forms.Label lblPapier;
		private System.Windows.Forms.Button btnPageSettings;
		private System.Windows.Forms.ComboBox cboSkala;
		private System.Windows.Forms.RadioButton radDopasujDoStrony;
		private System.Windows.Forms.RadioButton radSkala;
		private System.Windows.Forms.ComboBox cboTypWydruku;
		internal System.Windows.Forms.Label lblTypWydruku;
		private System.Windows.Forms.Button btnDrukuj;
		private System.Windows.Forms.CheckedListBox checkedListBox1;
		private System.Windows.Forms.ComboBox cboPrinters;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
		private System.Windows.Forms.PrintDialog printDialog1;
		internal System.Windows.Forms.Label lblWYborStopni;
	}
}
