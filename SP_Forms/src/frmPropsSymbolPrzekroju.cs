namespace SP_Forms
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Dockable panel that edits the section symbol (the section lines, LiniePrzekroju) of a
	/// Schody2D model in place. Every edit raises Changed.
	/// </summary>
	public class frmPropsSymbolPrzekroju : System.Windows.Forms.Form, IDockableForm
	{
		internal System.Windows.Forms.CheckBox chkPokazPrzekroj;
		internal System.Windows.Forms.ComboBox cboTypPrzekroju;
		private System.Windows.Forms.NumericUpDown numPoziomPrzekroju;
		private System.Windows.Forms.NumericUpDown numKatLiniiWrzucie;
		private System.Windows.Forms.NumericUpDown numOdstepMiedzyLiniami;
		private System.Windows.Forms.NumericUpDown numWystepPozaKrawBoczna;

		private void InitializeComponent()
		{
			this.chkPokazPrzekroj = new System.Windows.Forms.CheckBox();
			this.cboTypPrzekroju = new System.Windows.Forms.ComboBox();
			this.SuspendLayout();
			// 
			// chkPokazPrzekroj
			// 
			this.chkPokazPrzekroj.AutoSize = true;
			this.chkPokazPrzekroj.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkPokazPrzekroj.Location = new System.Drawing.Point(18, 12);
			this.chkPokazPrzekroj.Name = "chkPokazPrzekroj";
			this.chkPokazPrzekroj.TabIndex = 0;
			this.chkPokazPrzekroj.Text = "Pokaż";
			this.chkPokazPrzekroj.Click += new System.EventHandler(this.chkPokazPrzekroj_Click);
			// 
			// cboTypPrzekroju
			// 
			this.cboTypPrzekroju.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cboTypPrzekroju.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			// Item order follows enTypPrzekroju.
			this.cboTypPrzekroju.Items.AddRange(new object[] {
				"Tylko poniżej",
				"Powyżej przerywana",
				"Powyżej i poniżej"});
			this.cboTypPrzekroju.Location = new System.Drawing.Point(158, 40);
			this.cboTypPrzekroju.Name = "cboTypPrzekroju";
			this.cboTypPrzekroju.Size = new System.Drawing.Size(120, 21);
			this.cboTypPrzekroju.TabIndex = 1;
			this.cboTypPrzekroju.SelectionChangeCommitted += new System.EventHandler(this.cboTypPrzekroju_SelectionChangeCommitted);
			AddLabel("Typ przekroju:", 42);
			this.numPoziomPrzekroju = AddNum("Poziom przekroju:", 68, 0, 100000, 2);
			this.numKatLiniiWrzucie = AddNum("Kąt linii przekroju [°]:", 94, -360, 360, 3);
			this.numOdstepMiedzyLiniami = AddNum("Odstęp między liniami:", 120, 0, 100000, 4);
			this.numWystepPozaKrawBoczna = AddNum("Występ poza krawędź boczną:", 146, -100000, 100000, 5);
			// 
			// frmPropsSymbolPrzekroju
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(286, 180);
			this.Controls.Add(this.chkPokazPrzekroj);
			this.Controls.Add(this.cboTypPrzekroju);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmPropsSymbolPrzekroju";
			this.Text = "Symbol przekroju";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void AddLabel(string text, int y)
		{
			Label lbl = new Label();
			lbl.AutoSize = true;
			lbl.Location = new Point(15, y + 2);
			lbl.Text = text;
			lbl.TextAlign = ContentAlignment.MiddleLeft;
			this.Controls.Add(lbl);
		}

		/// <summary>
		/// Adds a caption and a value box whose edits go to the section lines.
		/// </summary>
		private NumericUpDown AddNum(string text, int y, int min, int max, int tabIndex)
		{
			AddLabel(text, y);
			NumericUpDown num = new NumericUpDown();
			num.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			num.DecimalPlaces = 1;
			num.Minimum = min;
			num.Maximum = max;
			num.Location = new Point(192, y);
			num.Size = new Size(86, 22);
			num.TabIndex = tabIndex;
			num.ValueChanged += new EventHandler(this.num_ValueChanged);
			num.Validated += new EventHandler(this.num_Validated);
			this.Controls.Add(num);
			return num;
		}

		#region fields and constructors

		private GarbeLor.Schody2D data;
		private System.Drawing.Size myDefaultSize;

		public frmPropsSymbolPrzekroju(GarbeLor.Schody2D myData)
		{
			InitializeComponent();
			data = myData;
			this.myDefaultSize = this.Size;
		}
		#endregion

		private void DoPage()
		{
			GarbeLor.LiniePrzekroju2D lp = data.LiniePrzekroju;
			chkPokazPrzekroj.Checked = lp.Pokaz;
			cboTypPrzekroju.SelectedIndex = (int)lp.Typ;
			numPoziomPrzekroju.Value = (decimal)lp.PoziomPrzekroju;
			numKatLiniiWrzucie.Value = (decimal)lp.KatLiniiWrzucie;
			numOdstepMiedzyLiniami.Value = (decimal)lp.OdstepMiedzyLiniami;
			numWystepPozaKrawBoczna.Value = (decimal)lp.WystepPozaKrawBoczna;
		}

		#region IDockableForm Members

		public System.Drawing.Size GetDefaultSize()
		{
			return myDefaultSize;
		}

		public string GetDefaultName()
		{
			return this.Text;
		}

		void IDockableForm.DoPage()
		{
			DoPage();
		}

		public event System.EventHandler Changed;

		public GarbeLor.Schody2D GetData()
		{
			return data;
		}

		public void SetData(GarbeLor.Schody2D value)
		{
			data = value;
		}

		#endregion

		protected virtual void OnChanged(System.EventArgs e)
		{
			if (Changed != null)
				Changed(this, e);
		}

		private void chkPokazPrzekroj_Click(object sender, System.EventArgs e)
		{
			data.LiniePrzekroju.Pokaz = chkPokazPrzekroj.Checked;
			this.OnChanged(e);
		}

		private void cboTypPrzekroju_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			data.LiniePrzekroju.Typ = (GarbeLor.enTypPrzekroju)cboTypPrzekroju.SelectedIndex;
			this.OnChanged(e);
		}

		private void num_Validated(object sender, System.EventArgs e)
		{
			NumericUpDown num = (NumericUpDown)sender;
			GarbeLor.LiniePrzekroju2D lp = data.LiniePrzekroju;
			if (num == numPoziomPrzekroju)
				lp.PoziomPrzekroju = (float)num.Value;
			if (num == numKatLiniiWrzucie)
				lp.KatLiniiWrzucie = (float)num.Value;
			if (num == numOdstepMiedzyLiniami)
				lp.OdstepMiedzyLiniami = (float)num.Value;
			if (num == numWystepPozaKrawBoczna)
				lp.WystepPozaKrawBoczna = (float)num.Value;
			this.OnChanged(e);
		}

		private void num_ValueChanged(object sender, System.EventArgs e)
		{
			// As in the walking-line panel: only typing or spinning writes back, not DoPage.
			if (!((NumericUpDown)sender).Focused)
				return;
			num_Validated(sender, e);
		}
	}
}
