namespace SP_Forms
{
    partial class frmPropsKonstr_L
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPropsKonstr_L));
            this.panKonfig_L = new System.Windows.Forms.Panel();
            this.lblTypSchodow_L = new System.Windows.Forms.Label();
            this.radSpocznik = new dkWinControlsLib.dkColoredRadioButton();
            this.imgWyborLewo = new System.Windows.Forms.ImageList(this.components);
            this.radZabieg = new dkWinControlsLib.dkColoredRadioButton();
            this.lblWyborKonfiguracji_L = new System.Windows.Forms.Label();
            this.imgWyborPrawo = new System.Windows.Forms.ImageList(this.components);
            this.panKonfig_L.SuspendLayout();
            this.SuspendLayout();
            // 
            // panKonfig_L
            // 
            this.panKonfig_L.Controls.Add(this.lblTypSchodow_L);
            this.panKonfig_L.Controls.Add(this.radSpocznik);
            this.panKonfig_L.Controls.Add(this.radZabieg);
            this.panKonfig_L.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.panKonfig_L.Location = new System.Drawing.Point(10, 28);
            this.panKonfig_L.Name = "panKonfig_L";
            this.panKonfig_L.Size = new System.Drawing.Size(247, 79);
            this.panKonfig_L.TabIndex = 0;
            // 
            // lblTypSchodow_L
            // 
            this.lblTypSchodow_L.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTypSchodow_L.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblTypSchodow_L.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTypSchodow_L.Location = new System.Drawing.Point(6, 51);
            this.lblTypSchodow_L.Name = "lblTypSchodow_L";
            this.lblTypSchodow_L.Size = new System.Drawing.Size(232, 23);
            this.lblTypSchodow_L.TabIndex = 78;
            this.lblTypSchodow_L.Text = "Typ: Ze spocznikiem";
            this.lblTypSchodow_L.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radSpocznik
            // 
            this.radSpocznik.Appearance = System.Windows.Forms.Appearance.Button;
            this.radSpocznik.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.radSpocznik.Checked = true;
            this.radSpocznik.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.radSpocznik.ImageIndex = 0;
            this.radSpocznik.ImageList = this.imgWyborLewo;
            this.radSpocznik.Location = new System.Drawing.Point(9, 7);
            this.radSpocznik.Name = "radSpocznik";
            this.radSpocznik.Size = new System.Drawing.Size(50, 42);
            this.radSpocznik.TabIndex = 0;
            this.radSpocznik.TabStop = true;
            this.radSpocznik.UncheckedColor = System.Drawing.SystemColors.Control;
            this.radSpocznik.UseVisualStyleBackColor = false;
            this.radSpocznik.Click += new System.EventHandler(this.radSpoczZab_Click);
            // 
            // imgWyborLewo
            // 
            this.imgWyborLewo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgWyborLewo.ImageStream")));
            this.imgWyborLewo.TransparentColor = System.Drawing.Color.Transparent;
            this.imgWyborLewo.Images.SetKeyName(0, "L - lewo - spocznik.PNG");
            this.imgWyborLewo.Images.SetKeyName(1, "L - lewo - zabieg.PNG");
            // 
            // radZabieg
            // 
            this.radZabieg.Appearance = System.Windows.Forms.Appearance.Button;
            this.radZabieg.BackColor = System.Drawing.SystemColors.Control;
            this.radZabieg.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.radZabieg.ImageIndex = 1;
            this.radZabieg.ImageList = this.imgWyborLewo;
            this.radZabieg.Location = new System.Drawing.Point(69, 7);
            this.radZabieg.Name = "radZabieg";
            this.radZabieg.Size = new System.Drawing.Size(50, 42);
            this.radZabieg.TabIndex = 1;
            this.radZabieg.UncheckedColor = System.Drawing.SystemColors.Control;
            this.radZabieg.UseVisualStyleBackColor = false;
            this.radZabieg.Click += new System.EventHandler(this.radSpoczZab_Click);
            // 
            // lblWyborKonfiguracji_L
            // 
            this.lblWyborKonfiguracji_L.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblWyborKonfiguracji_L.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWyborKonfiguracji_L.Location = new System.Drawing.Point(10, 8);
            this.lblWyborKonfiguracji_L.Name = "lblWyborKonfiguracji_L";
            this.lblWyborKonfiguracji_L.Size = new System.Drawing.Size(247, 17);
            this.lblWyborKonfiguracji_L.TabIndex = 80;
            this.lblWyborKonfiguracji_L.Text = "Typ schodów:";
            this.lblWyborKonfiguracji_L.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // imgWyborPrawo
            // 
            this.imgWyborPrawo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgWyborPrawo.ImageStream")));
            this.imgWyborPrawo.TransparentColor = System.Drawing.Color.Transparent;
            this.imgWyborPrawo.Images.SetKeyName(0, "L - prawo - spocznik.png");
            this.imgWyborPrawo.Images.SetKeyName(1, "L - prawo - zabieg.PNG");
            // 
            // frmPropsKonstr_L
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 125);
            this.Controls.Add(this.lblWyborKonfiguracji_L);
            this.Controls.Add(this.panKonfig_L);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPropsKonstr_L";
            this.Padding = new System.Windows.Forms.Padding(0, 101, 0, 0);
            this.Text = "Parametry - Typ L";
            this.Load += new System.EventHandler(this.frmPropsKonstr_L_Load);
            this.panKonfig_L.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        internal System.Windows.Forms.Panel panKonfig_L;
        internal System.Windows.Forms.Label lblTypSchodow_L;
        internal dkWinControlsLib.dkColoredRadioButton radSpocznik;
        internal dkWinControlsLib.dkColoredRadioButton radZabieg;
        internal System.Windows.Forms.Label lblWyborKonfiguracji_L;
        internal System.Windows.Forms.ImageList imgWyborLewo;
        internal System.Windows.Forms.ImageList imgWyborPrawo;
    }
}
