namespace SP_Forms
{
	partial class frmProps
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProps));
			this.tstripExpandCollapse = new System.Windows.Forms.ToolStrip();
			this.tsbCollapseAll = new System.Windows.Forms.ToolStripButton();
			this.tsbExpandAll = new System.Windows.Forms.ToolStripButton();
			this.splContEdycja = new System.Windows.Forms.SplitContainer();
			this.toolStripWlasciwosci = new System.Windows.Forms.ToolStrip();
			this.tcLblNazwa = new System.Windows.Forms.ToolStripLabel();
			this.toolStripLabel3 = new System.Windows.Forms.ToolStripLabel();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripLabel2 = new System.Windows.Forms.ToolStripLabel();
			this.tsBtnExpandAll = new System.Windows.Forms.ToolStripButton();
			this.tsBtnCollapseAll = new System.Windows.Forms.ToolStripButton();
			this.lblHelper = new System.Windows.Forms.Label();
			this.lblProjExplorerCaption = new System.Windows.Forms.Label();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.tsBtnExpand = new System.Windows.Forms.ToolStripButton();
			this.tsBtnCollapse = new System.Windows.Forms.ToolStripButton();
			this.imgListColButtons = new System.Windows.Forms.ImageList(this.components);
			this.imgListColButtons2 = new System.Windows.Forms.ImageList(this.components);
			this.imgListColButtons3 = new System.Windows.Forms.ImageList(this.components);
			this.imgListColButtons4 = new System.Windows.Forms.ImageList(this.components);
			this.tstripExpandCollapse.SuspendLayout();
			this.splContEdycja.SuspendLayout();
			this.toolStripWlasciwosci.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// tstripExpandCollapse
			// 
			this.tstripExpandCollapse.AutoSize = false;
			this.tstripExpandCollapse.BackColor = System.Drawing.SystemColors.Control;
			this.tstripExpandCollapse.Dock = System.Windows.Forms.DockStyle.None;
			this.tstripExpandCollapse.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tstripExpandCollapse.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsbCollapseAll,
			this.tsbExpandAll});
			this.tstripExpandCollapse.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.tstripExpandCollapse.Location = new System.Drawing.Point(31, 31);
			this.tstripExpandCollapse.Name = "tstripExpandCollapse";
			this.tstripExpandCollapse.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tstripExpandCollapse.Size = new System.Drawing.Size(98, 29);
			this.tstripExpandCollapse.TabIndex = 0;
			this.tstripExpandCollapse.Text = "toolStrip1";
			this.tstripExpandCollapse.Visible = false;
			// 
			// tsbCollapseAll
			// 
			this.tsbCollapseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbCollapseAll.Image = ((System.Drawing.Image)(resources.GetObject("tsbCollapseAll.Image")));
			this.tsbCollapseAll.ImageTransparentColor = System.Drawing.Color.White;
			this.tsbCollapseAll.Name = "tsbCollapseAll";
			this.tsbCollapseAll.Size = new System.Drawing.Size(23, 26);
			this.tsbCollapseAll.Text = "Collapse all";
			this.tsbCollapseAll.Click += new System.EventHandler(this.tsbCollapseAll_Click);
			// 
			// tsbExpandAll
			// 
			this.tsbExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsbExpandAll.Image = ((System.Drawing.Image)(resources.GetObject("tsbExpandAll.Image")));
			this.tsbExpandAll.ImageTransparentColor = System.Drawing.Color.White;
			this.tsbExpandAll.Name = "tsbExpandAll";
			this.tsbExpandAll.Size = new System.Drawing.Size(23, 26);
			this.tsbExpandAll.Text = "Expand all";
			this.tsbExpandAll.Click += new System.EventHandler(this.tsbExpandAll_Click);
			// 
			// splContEdycja
			// 
			this.splContEdycja.Location = new System.Drawing.Point(28, 73);
			this.splContEdycja.Name = "splContEdycja";
			this.splContEdycja.Orientation = System.Windows.Forms.Orientation.Horizontal;
			// 
			// splContEdycja.Panel1
			// 
			this.splContEdycja.Panel1.AutoScroll = true;
			this.splContEdycja.Panel1.AutoScrollMinSize = new System.Drawing.Size(-1, 0);
			this.splContEdycja.Panel1.BackColor = System.Drawing.SystemColors.Control;
			this.splContEdycja.Panel1.SizeChanged += new System.EventHandler(this.splitContainer1_Panel1_SizeChanged);
			// 
			// splContEdycja.Panel2
			// 
			this.splContEdycja.Panel2.AutoScroll = true;
			this.splContEdycja.Panel2Collapsed = true;
			this.splContEdycja.Panel2MinSize = 0;
			this.splContEdycja.Size = new System.Drawing.Size(225, 132);
			this.splContEdycja.SplitterDistance = 132;
			this.splContEdycja.SplitterWidth = 3;
			this.splContEdycja.TabIndex = 1;
			// 
			// toolStripWlasciwosci
			// 
			this.toolStripWlasciwosci.AutoSize = false;
			this.toolStripWlasciwosci.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.toolStripWlasciwosci.Dock = System.Windows.Forms.DockStyle.None;
			this.toolStripWlasciwosci.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.toolStripWlasciwosci.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tcLblNazwa,
			this.toolStripLabel3,
			this.toolStripSeparator1,
			this.toolStripLabel2,
			this.tsBtnExpandAll,
			this.tsBtnCollapseAll});
			this.toolStripWlasciwosci.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
			this.toolStripWlasciwosci.Location = new System.Drawing.Point(9, 208);
			this.toolStripWlasciwosci.Name = "toolStripWlasciwosci";
			this.toolStripWlasciwosci.Size = new System.Drawing.Size(303, 24);
			this.toolStripWlasciwosci.Stretch = true;
			this.toolStripWlasciwosci.TabIndex = 1;
			this.toolStripWlasciwosci.Text = "toolStrip1";
			this.toolStripWlasciwosci.Visible = false;
			// 
			// tcLblNazwa
			// 
			this.tcLblNazwa.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.tcLblNazwa.ForeColor = System.Drawing.SystemColors.ControlText;
			this.tcLblNazwa.Margin = new System.Windows.Forms.Padding(0, 1, 0, 0);
			this.tcLblNazwa.Name = "tcLblNazwa";
			this.tcLblNazwa.Size = new System.Drawing.Size(128, 23);
			this.tcLblNazwa.Text = "   Właściwości schodów";
			// 
			// toolStripLabel3
			// 
			this.toolStripLabel3.Name = "toolStripLabel3";
			this.toolStripLabel3.Size = new System.Drawing.Size(10, 21);
			this.toolStripLabel3.Text = " ";
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(6, 24);
			this.toolStripSeparator1.Visible = false;
			// 
			// toolStripLabel2
			// 
			this.toolStripLabel2.Name = "toolStripLabel2";
			this.toolStripLabel2.Size = new System.Drawing.Size(91, 21);
			this.toolStripLabel2.Text = "                            ";
			// 
			// tsBtnExpandAll
			// 
			this.tsBtnExpandAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnExpandAll.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnExpandAll.Image")));
			this.tsBtnExpandAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnExpandAll.Name = "tsBtnExpandAll";
			this.tsBtnExpandAll.Size = new System.Drawing.Size(23, 21);
			this.tsBtnExpandAll.Text = "Rozwiń wszystkie";
			this.tsBtnExpandAll.Click += new System.EventHandler(this.tsBtnExpandAll_Click);
			// 
			// tsBtnCollapseAll
			// 
			this.tsBtnCollapseAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnCollapseAll.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnCollapseAll.Image")));
			this.tsBtnCollapseAll.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnCollapseAll.Name = "tsBtnCollapseAll";
			this.tsBtnCollapseAll.Size = new System.Drawing.Size(23, 21);
			this.tsBtnCollapseAll.Text = "Zwiń wszystkie";
			this.tsBtnCollapseAll.Click += new System.EventHandler(this.tsBtnCollapseAll_Click);
			// 
			// lblHelper
			// 
			this.lblHelper.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblHelper.Location = new System.Drawing.Point(0, 48);
			this.lblHelper.Name = "lblHelper";
			this.lblHelper.Size = new System.Drawing.Size(300, 7);
			this.lblHelper.TabIndex = 5;
			// 
			// lblProjExplorerCaption
			// 
			this.lblProjExplorerCaption.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
			this.lblProjExplorerCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblProjExplorerCaption.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblProjExplorerCaption.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblProjExplorerCaption.Location = new System.Drawing.Point(0, 0);
			this.lblProjExplorerCaption.Name = "lblProjExplorerCaption";
			this.lblProjExplorerCaption.Size = new System.Drawing.Size(300, 23);
			this.lblProjExplorerCaption.TabIndex = 6;
			this.lblProjExplorerCaption.Text = " Właściwości schodów";
			this.lblProjExplorerCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.tsBtnExpand,
			this.tsBtnCollapse});
			this.toolStrip1.Location = new System.Drawing.Point(0, 23);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
			this.toolStrip1.Size = new System.Drawing.Size(300, 25);
			this.toolStrip1.TabIndex = 7;
			this.toolStrip1.Text = "toolStrip1";
			// 
			// tsBtnExpand
			// 
			this.tsBtnExpand.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnExpand.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnExpand.Image")));
			this.tsBtnExpand.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnExpand.Name = "tsBtnExpand";
			this.tsBtnExpand.Size = new System.Drawing.Size(23, 22);
			this.tsBtnExpand.Text = "Rozwiń wszystkie";
			this.tsBtnExpand.ToolTipText = "Rozwiń wszystkie panele";
			this.tsBtnExpand.Click += new System.EventHandler(this.tsBtnExpand_Click);
			// 
			// tsBtnCollapse
			// 
			this.tsBtnCollapse.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.tsBtnCollapse.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnCollapse.Image")));
			this.tsBtnCollapse.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.tsBtnCollapse.Name = "tsBtnCollapse";
			this.tsBtnCollapse.Size = new System.Drawing.Size(23, 22);
			this.tsBtnCollapse.Text = "Zwiń wszystkie";
			this.tsBtnCollapse.ToolTipText = "Zwiń wszystkie panele";
			this.tsBtnCollapse.Click += new System.EventHandler(this.tsBtnCollapse_Click);
			// 
			// imgListColButtons
			// 
			this.imgListColButtons.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListColButtons.ImageStream")));
			this.imgListColButtons.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListColButtons.Images.SetKeyName(0, "ColButton_Collapsed_grey.PNG");
			this.imgListColButtons.Images.SetKeyName(1, "ColButton_Collapsed_blue.PNG");
			this.imgListColButtons.Images.SetKeyName(2, "ColButton_Expanded_blue.PNG");
			// 
			// imgListColButtons2
			// 
			this.imgListColButtons2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListColButtons2.ImageStream")));
			this.imgListColButtons2.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListColButtons2.Images.SetKeyName(0, "ColButton_Collapsed2_grey.png");
			this.imgListColButtons2.Images.SetKeyName(1, "ColButton_Collapsed2_blue.PNG");
			this.imgListColButtons2.Images.SetKeyName(2, "ColButton_Expande2_blue.PNG");
			// 
			// imgListColButtons3
			// 
			this.imgListColButtons3.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListColButtons3.ImageStream")));
			this.imgListColButtons3.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListColButtons3.Images.SetKeyName(0, "ColButton_Collapsed_disabled01.png");
			this.imgListColButtons3.Images.SetKeyName(1, "ColButton_Collapsed01.png");
			this.imgListColButtons3.Images.SetKeyName(2, "ColButton_Expanded01.png");
			// 
			// imgListColButtons4
			// 
			this.imgListColButtons4.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListColButtons4.ImageStream")));
			this.imgListColButtons4.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListColButtons4.Images.SetKeyName(0, "ColButton_Collapsed02_disabled01.png");
			this.imgListColButtons4.Images.SetKeyName(1, "ColButton_Collapsed02.png");
			this.imgListColButtons4.Images.SetKeyName(2, "ColButton_Expanded02.png");
			// 
			// frmProps
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(300, 274);
			this.Controls.Add(this.lblHelper);
			this.Controls.Add(this.splContEdycja);
			this.Controls.Add(this.toolStrip1);
			this.Controls.Add(this.lblProjExplorerCaption);
			this.Controls.Add(this.toolStripWlasciwosci);
			this.Controls.Add(this.tstripExpandCollapse);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmProps";
			this.Text = "frmProps";
			this.Load += new System.EventHandler(this.frmProps_Load);
			this.MouseLeave += new System.EventHandler(this.frmProps_MouseLeave);
			this.tstripExpandCollapse.ResumeLayout(false);
			this.tstripExpandCollapse.PerformLayout();
			this.splContEdycja.ResumeLayout(false);
			this.toolStripWlasciwosci.ResumeLayout(false);
			this.toolStripWlasciwosci.PerformLayout();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ToolStrip tstripExpandCollapse;
		private System.Windows.Forms.SplitContainer splContEdycja;
		private System.Windows.Forms.ToolStripButton tsbCollapseAll;
		private System.Windows.Forms.ToolStripButton tsbExpandAll;
		private System.Windows.Forms.ToolStrip toolStripWlasciwosci;
		private System.Windows.Forms.ToolStripLabel tcLblNazwa;
		private System.Windows.Forms.ToolStripButton tsBtnExpandAll;
		private System.Windows.Forms.ToolStripButton tsBtnCollapseAll;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripLabel toolStripLabel2;
		private System.Windows.Forms.ToolStripLabel toolStripLabel3;
		private System.Windows.Forms.Label lblHelper;
		private System.Windows.Forms.Label lblProjExplorerCaption;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripButton tsBtnExpand;
		private System.Windows.Forms.ToolStripButton tsBtnCollapse;
		private System.Windows.Forms.ImageList imgListColButtons;
		private System.Windows.Forms.ImageList imgListColButtons2;
		private System.Windows.Forms.ImageList imgListColButtons3;
		private System.Windows.Forms.ImageList imgListColButtons4;
	}
}
