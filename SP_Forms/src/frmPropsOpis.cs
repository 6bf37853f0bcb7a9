/*
 * Builds a borderless property page that edits the description settings of a Schody2D object. Two
 * tabs switch the shared show, height, width and italic controls between data.Opis with its
 * Etykieta and data.Opis.NumeracjaStopni. On Load it creates one hidden docked sub-form per tab,
 * and DoPage refreshes the controls from data and shows the sub-form for the selected tab. Edits
 * write straight into data and raise Changed, and Changed events from the sub-forms are re-raised
 * from this form. DoPage and GetDefaultSize index the docked-form lists, so Load must have run
 * first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
//==
using GarbeLor;
//==
using dkWinControlsLib;
//=====
namespace SP_Forms
{
	public class frmPropsOpis : Form, IDockableForm
	{
		internal System.Windows.Forms.CheckBox chkPokaz;
		internal System.Windows.Forms.CheckBox chkKursywa;
		internal System.Windows.Forms.Label lblSzerCzcionki;
		internal System.Windows.Forms.ComboBox cboCzcionkiOpisu;
		internal System.Windows.Forms.Label lblWysCzcionki;
		internal System.Windows.Forms.Label lblCzcionkiOpisu;
		private System.Windows.Forms.NumericUpDown numWysCzcionki;
		private System.Windows.Forms.NumericUpDown numSzerCzcionki;
		internal dkCollapseButton btnOpis_Wiecej;
		private System.Windows.Forms.Panel panOpisPodstawy;
		private TabControl tabControlWyborOpisu;
        private TabPage tabTekst;
        private TabPage tabNumeracjaStopni;
        /// <summary>
        /// Shared with the docked sub-forms; the handlers below write into it directly, and SetData
        /// replaces it.
        /// </summary>
        private Schody2D data;
		private Size myDefaultSize;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		private void InitializeComponent() 
		{
			this.chkPokaz = new System.Windows.Forms.CheckBox();
			this.chkKursywa = new System.Windows.Forms.CheckBox();
			this.lblSzerCzcionki = new System.Windows.Forms.Label();
			this.cboCzcionkiOpisu = new System.Windows.Forms.ComboBox();
			this.lblWysCzcionki = new System.Windows.Forms.Label();
			this.lblCzcionkiOpisu = new System.Windows.Forms.Label();
			this.numWysCzcionki = new System.Windows.Forms.NumericUpDown();
			this.numSzerCzcionki = new System.Windows.Forms.NumericUpDown();
			this.btnOpis_Wiecej = new dkWinControlsLib.dkCollapseButton();
			this.panOpisPodstawy = new System.Windows.Forms.Panel();
			this.tabControlWyborOpisu = new System.Windows.Forms.TabControl();
			this.tabTekst = new System.Windows.Forms.TabPage();
			this.tabNumeracjaStopni = new System.Windows.Forms.TabPage();
			((System.ComponentModel.ISupportInitialize)(this.numWysCzcionki)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSzerCzcionki)).BeginInit();
			this.panOpisPodstawy.SuspendLayout();
			this.tabControlWyborOpisu.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkPokaz
			// 
			this.chkPokaz.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkPokaz.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.chkPokaz.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkPokaz.Location = new System.Drawing.Point(0, 3);
			this.chkPokaz.Name = "chkPokaz";
			this.chkPokaz.Size = new System.Drawing.Size(247, 17);
			this.chkPokaz.TabIndex = 87;
			this.chkPokaz.Text = "Pokaż";
			this.chkPokaz.Click += new System.EventHandler(this.chkPokazOpis_Click);
			// 
			// chkKursywa
			// 
			this.chkKursywa.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkKursywa.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.chkKursywa.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkKursywa.Location = new System.Drawing.Point(16, 94);
			this.chkKursywa.Name = "chkKursywa";
			this.chkKursywa.Size = new System.Drawing.Size(133, 17);
			this.chkKursywa.TabIndex = 103;
			this.chkKursywa.Text = "Kursywa";
			this.chkKursywa.Click += new System.EventHandler(this.chkKursywa_Click);
			// 
			// lblSzerCzcionki
			// 
			this.lblSzerCzcionki.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblSzerCzcionki.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblSzerCzcionki.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSzerCzcionki.Location = new System.Drawing.Point(14, 74);
			this.lblSzerCzcionki.Name = "lblSzerCzcionki";
			this.lblSzerCzcionki.Size = new System.Drawing.Size(135, 17);
			this.lblSzerCzcionki.TabIndex = 106;
			this.lblSzerCzcionki.Text = "Szerokość:";
			this.lblSzerCzcionki.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cboCzcionkiOpisu
			// 
			this.cboCzcionkiOpisu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboCzcionkiOpisu.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cboCzcionkiOpisu.ItemHeight = 13;
			this.cboCzcionkiOpisu.Location = new System.Drawing.Point(82, 25);
			this.cboCzcionkiOpisu.Name = "cboCzcionkiOpisu";
			this.cboCzcionkiOpisu.Size = new System.Drawing.Size(165, 21);
			this.cboCzcionkiOpisu.Sorted = true;
			this.cboCzcionkiOpisu.TabIndex = 102;
            this.cboCzcionkiOpisu.SelectedIndexChanged += new System.EventHandler(this.cboCzcionkiOpisu_SelectedIndexChanged);
            // 
            // lblWysCzcionki
            // 
            this.lblWysCzcionki.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblWysCzcionki.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblWysCzcionki.Location = new System.Drawing.Point(14, 50);
			this.lblWysCzcionki.Name = "lblWysCzcionki";
			this.lblWysCzcionki.Size = new System.Drawing.Size(135, 17);
			this.lblWysCzcionki.TabIndex = 100;
			this.lblWysCzcionki.Text = "Wysokość:";
			this.lblWysCzcionki.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblCzcionkiOpisu
			// 
			this.lblCzcionkiOpisu.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblCzcionkiOpisu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblCzcionkiOpisu.Location = new System.Drawing.Point(0, 26);
			this.lblCzcionkiOpisu.Name = "lblCzcionkiOpisu";
			this.lblCzcionkiOpisu.Size = new System.Drawing.Size(75, 21);
			this.lblCzcionkiOpisu.TabIndex = 101;
			this.lblCzcionkiOpisu.Text = "Czcionka:";
			this.lblCzcionkiOpisu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numWysCzcionki
			// 
			this.numWysCzcionki.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numWysCzcionki.DecimalPlaces = 2;
			this.numWysCzcionki.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.numWysCzcionki.Location = new System.Drawing.Point(161, 50);
			this.numWysCzcionki.Name = "numWysCzcionki";
			this.numWysCzcionki.Size = new System.Drawing.Size(86, 22);
			this.numWysCzcionki.TabIndex = 97;
            this.numWysCzcionki.ValueChanged += new System.EventHandler(this.numWysCzcionki_ValueChanged);
            this.numWysCzcionki.Validated += new System.EventHandler(this.numWysCzcionki_Validated);
            // 
            // numSzerCzcionki
            // 
            this.numSzerCzcionki.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.numSzerCzcionki.DecimalPlaces = 2;
			this.numSzerCzcionki.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.numSzerCzcionki.Location = new System.Drawing.Point(161, 74);
			this.numSzerCzcionki.Name = "numSzerCzcionki";
			this.numSzerCzcionki.Size = new System.Drawing.Size(86, 22);
			this.numSzerCzcionki.TabIndex = 97;
            this.numSzerCzcionki.ValueChanged += new System.EventHandler(this.numSzerCzcionki_ValueChanged);
            this.numSzerCzcionki.Validated += new System.EventHandler(this.numSzerCzcionki_Validated);
            // 
            // btnOpis_Wiecej
            // 
            this.btnOpis_Wiecej.BackColor = System.Drawing.SystemColors.Control;
			this.btnOpis_Wiecej.CollapsedBackColor = System.Drawing.SystemColors.Control;
			this.btnOpis_Wiecej.CollapsedSize = new System.Drawing.Size(0, 0);
			this.btnOpis_Wiecej.Expanded = false;
			this.btnOpis_Wiecej.ExpandedBackColor = System.Drawing.Color.FromArgb(((byte)(212)), ((byte)(208)), ((byte)(200)));
			this.btnOpis_Wiecej.ExpandedSize = new System.Drawing.Size(75, 128);
			this.btnOpis_Wiecej.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.btnOpis_Wiecej.Font = new System.Drawing.Font("Arial", 9f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.btnOpis_Wiecej.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnOpis_Wiecej.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnOpis_Wiecej.ImageIndex = 3;
			this.btnOpis_Wiecej.Location = new System.Drawing.Point(16, 120);
			this.btnOpis_Wiecej.Name = "btnOpis_Wiecej";
			this.btnOpis_Wiecej.Size = new System.Drawing.Size(218, 21);
			this.btnOpis_Wiecej.StandardSize = new System.Drawing.Size(280, 23);
			this.btnOpis_Wiecej.TabIndex = 108;
			this.btnOpis_Wiecej.Text = "Zaawansowane >>";
			this.btnOpis_Wiecej.UseVisualStyleBackColor = false;
			this.btnOpis_Wiecej.Visible = false;
			this.btnOpis_Wiecej.Click += new System.EventHandler(this.btnOpis_Wiecej_Click);
			// 
			// panOpisPodstawy
			// 
			this.panOpisPodstawy.Controls.Add(this.chkPokaz);
			this.panOpisPodstawy.Controls.Add(this.btnOpis_Wiecej);
			this.panOpisPodstawy.Controls.Add(this.numSzerCzcionki);
			this.panOpisPodstawy.Controls.Add(this.chkKursywa);
			this.panOpisPodstawy.Controls.Add(this.numWysCzcionki);
			this.panOpisPodstawy.Controls.Add(this.lblSzerCzcionki);
			this.panOpisPodstawy.Controls.Add(this.lblCzcionkiOpisu);
			this.panOpisPodstawy.Controls.Add(this.cboCzcionkiOpisu);
			this.panOpisPodstawy.Controls.Add(this.lblWysCzcionki);
			this.panOpisPodstawy.Location = new System.Drawing.Point(10, 40);
			this.panOpisPodstawy.Name = "panOpisPodstawy";
			this.panOpisPodstawy.Size = new System.Drawing.Size(247, 110);
			this.panOpisPodstawy.TabIndex = 109;
			// 
			// tabControlWyborOpisu
			// 
			this.tabControlWyborOpisu.Controls.Add(this.tabTekst);
			this.tabControlWyborOpisu.Controls.Add(this.tabNumeracjaStopni);
			this.tabControlWyborOpisu.ItemSize = new System.Drawing.Size(128, 20);
			this.tabControlWyborOpisu.Location = new System.Drawing.Point(10, 10);
			this.tabControlWyborOpisu.Name = "tabControlWyborOpisu";
			this.tabControlWyborOpisu.Padding = new System.Drawing.Point(8, 3);
			this.tabControlWyborOpisu.SelectedIndex = 0;
			this.tabControlWyborOpisu.Size = new System.Drawing.Size(262, 21);
			this.tabControlWyborOpisu.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
			this.tabControlWyborOpisu.TabIndex = 110;
			this.tabControlWyborOpisu.SelectedIndexChanged += new System.EventHandler(this.tabControlWyborOpisu_SelectedIndexChanged);
			// 
			// tabTekst
			// 
			this.tabTekst.Location = new System.Drawing.Point(4, 24);
			this.tabTekst.Name = "tabTekst";
			this.tabTekst.Padding = new System.Windows.Forms.Padding(3);
			this.tabTekst.Size = new System.Drawing.Size(254, 0);
			this.tabTekst.TabIndex = 0;
			this.tabTekst.Text = "Blok tekstowy";
			this.tabTekst.UseVisualStyleBackColor = true;
			// 
			// tabNumeracjaStopni
			// 
			this.tabNumeracjaStopni.Location = new System.Drawing.Point(4, 24);
			this.tabNumeracjaStopni.Name = "tabNumeracjaStopni";
			this.tabNumeracjaStopni.Padding = new System.Windows.Forms.Padding(3);
			this.tabNumeracjaStopni.Size = new System.Drawing.Size(239, 0);
			this.tabNumeracjaStopni.TabIndex = 1;
			this.tabNumeracjaStopni.Text = "Numeracja stopni";
			this.tabNumeracjaStopni.UseVisualStyleBackColor = true;
			// 
			// frmPropsOpis
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(282, 169);
			this.Controls.Add(this.tabControlWyborOpisu);
			this.Controls.Add(this.panOpisPodstawy);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmPropsOpis";
			this.Padding = new System.Windows.Forms.Padding(0, 159, 0, 0);
			this.Text = "Opis";
			this.Load += new System.EventHandler(this.frmPropsOpis_Load);
			((System.ComponentModel.ISupportInitialize)(this.numWysCzcionki)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSzerCzcionki)).EndInit();
			this.panOpisPodstawy.ResumeLayout(false);
			this.tabControlWyborOpisu.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Filled by DockForms in GetPanelNames order, so index 0 is the text-block form and index
		/// 1 the numbering form, matching the tab indices used by DoPage and GetDefaultSize.
		/// </summary>
		System.Collections.Generic.List<Form> liDockedForms = new System.Collections.Generic.List<Form>();
		/// <summary>
		/// Each docked form's size, recorded before docking, at the same index as its form in
		/// liDockedForms.
		/// </summary>
		System.Collections.Generic.List<Size> liDockedFormsDefSizes = new System.Collections.Generic.List<Size>();
		/// <summary>
		/// Installed font families, read once when the form is created; Load lists their names in
		/// the combo box.
		/// </summary>
		System.Drawing.FontFamily[] aff = System.Drawing.FontFamily.Families;
		public frmPropsOpis(Schody2D myData)
		{
			InitializeComponent();
			data = myData;
			// Padding.Top becomes the designed form height, reserving the area of the tabs and
			// shared controls. GetDefaultSize adds it to a docked form's height, so with a
			// Padding.Top of 169 a 200-pixel sub-form gives 369.
			myDefaultSize = this.Size;
			this.Padding = new Padding(0, myDefaultSize.Height, 0, 0);
		}
		private void frmPropsOpis_Load(object sender, System.EventArgs e)
		{
			// Docking must come before any DoPage or GetDefaultSize call, since both index
			// liDockedForms.
			this.DockForms();
			for (int ab = 0; ab < aff.Length; ab++)
			{
				cboCzcionkiOpisu.Items.Add(aff[ab].Name);
			}
			// Marks the section expanded so GetDefaultSize includes the docked form's height; the
			// button text is left unchanged here.
			this.btnOpis_Wiecej.Expanded = true;
		}
		private void DoPage()
		{
			// Hides every docked form first so only the one for the selected tab ends up visible.
			foreach (Form dockedFrm in liDockedForms)
			{
				dockedFrm.Visible = false;
			}

			if (this.tabControlWyborOpisu.SelectedTab == tabTekst)
			{
				this.chkPokaz.Checked = data.Opis.Pokaz;
				// Assigning a Value outside the control's Minimum to Maximum, left at the 0 to 100
				// default here, throws ArgumentOutOfRangeException. These assignments raise
				// ValueChanged, but the focus check there keeps them from writing back.
				this.numWysCzcionki.Value = (decimal)data.Opis.Etykieta.WysCzcionki;
				this.numSzerCzcionki.Value = (decimal)data.Opis.Etykieta.SzerCzcionki;
				// Any angle other than 90 counts as italic, so a stored 75 also checks the box.
				if (data.Opis.Etykieta.KatKursywyCzcionki != 90.0f)
				{
					this.chkKursywa.Checked = true;
				}
				else
				{
					this.chkKursywa.Checked = false;
				}
				liDockedForms[0].Visible = true;
				((IDockableForm)liDockedForms[0]).DoPage();
			}
			else if (this.tabControlWyborOpisu.SelectedTab == tabNumeracjaStopni)
			{
				this.chkPokaz.Checked = data.Opis.NumeracjaStopni.Pokaz;
				this.numWysCzcionki.Value = (decimal)data.Opis.NumeracjaStopni.WysCzcionki;
				this.numSzerCzcionki.Value = (decimal)data.Opis.NumeracjaStopni.SzerCzcionki;
				if (data.Opis.NumeracjaStopni.KatKursywyCzcionki != 90.0f)
				{
					this.chkKursywa.Checked = true;
				}
				else
				{
					this.chkKursywa.Checked = false;
				}
				liDockedForms[1].Visible = true;
				((IDockableForm)liDockedForms[1]).DoPage();
			}
		}
		private System.Collections.Generic.List<System.Collections.DictionaryEntry> GetPanelNames()
		{
			System.Collections.Generic.List<System.Collections.DictionaryEntry> names = new System.Collections.Generic.List<System.Collections.DictionaryEntry>();
			// Keys select the sub-form class in DockForms and values become its Text; list order
			// fixes each sub-form's index.
			names.Add(new System.Collections.DictionaryEntry("panTekst", "Blok tekstowy"));
            names.Add(new System.Collections.DictionaryEntry("panNumeracja", "Numeracja stopni"));
			return names;
		}
		private void DockForms()
		{
			System.Collections.Generic.List<System.Collections.DictionaryEntry> names = GetPanelNames();
			Form frm = null;
			foreach (System.Collections.DictionaryEntry e in names)
			{
				switch (e.Key.ToString())
				{
					case "panTekst":
                        frm = new frmPropsOpis_BlokTekstowy(data);
						break;
                    case "panNumeracja":
                        frm = new frmPropsOpis_Numeracja(data);
                        break;
					case "panLiniaBiegu":
						frm = new frmPropsLiniaBiegu(data);
						break;
					default:
						break;
				}
				frm.Name = e.Key.ToString();
				frm.Text = e.Value.ToString();
				this.liDockedFormsDefSizes.Add(frm.Size);

				// The cast throws for a form that doesn't implement IDockableForm; the empty catch
				// lets docking continue without forwarding that form's Changed.
				try
				{
					((IDockableForm)frm).Changed += new System.EventHandler(DockedForm_Changed);
				}
				catch
				{}
				cUtilities.DockWinInControl(frm, this);
				frm.Visible = false;
				this.liDockedForms.Add(frm);
			}
		}

		/// <summary>
		/// Re-raises with this form as sender, so listeners see one source for edits made here or
		/// in a sub-form.
		/// </summary>
		private void DockedForm_Changed(object sender, System.EventArgs e)
		{
			this.OnChanged(e);
		}

		public Size GetDefaultSize()
		{
			// Besides computing the size, shows or hides the selected tab's docked form. Any index
			// other than 0 or 1 returns the previous myDefaultSize unchanged.
			switch (this.tabControlWyborOpisu.SelectedIndex)
			{
				case 0:
					if (btnOpis_Wiecej.Expanded == true)
					{
						liDockedForms[0].Visible = true;
						this.myDefaultSize = new Size(this.liDockedFormsDefSizes[0].Width, this.liDockedFormsDefSizes[0].Height + this.Padding.Top);
					}
					else
					{
						liDockedForms[0].Visible = false;
						// Collapsed height is just 8 below the reserved top area, e.g. 8 + 169 =
						// 177.
						this.myDefaultSize = new Size(this.liDockedFormsDefSizes[0].Width, 8 + this.Padding.Top);
					}
					break;
				case 1:
					if (btnOpis_Wiecej.Expanded == true)
					{
						liDockedForms[1].Visible = true;
						this.myDefaultSize = new Size(this.liDockedFormsDefSizes[1].Width, this.liDockedFormsDefSizes[1].Height + this.Padding.Top);
					}
					else
					{
						liDockedForms[1].Visible = false;
						this.myDefaultSize = new Size(this.liDockedFormsDefSizes[1].Width, 8 + this.Padding.Top);
					}
					break; 
			}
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
		#region IFrmDockableProps Members
		public event System.EventHandler Changed;
		public Schody2D GetData()
		{
			return data;
		}
		public void SetData(Schody2D value)
		{
			// The controls keep showing the old values until DoPage runs again.
			data = value;

			// An exception from a sub-form, including a failed cast, is swallowed so the rest
			// still receive the new data.
			foreach (Form dockFrm in liDockedForms)
			{
				try
				{
					((IDockableForm)dockFrm).SetData(value);
				}
				catch
				{}
			}
		}
		#endregion
		protected virtual void OnChanged(EventArgs e)
		{
			// Raised only when a handler is attached.
			if (Changed != null)
				Changed(this, e);
		}
		private void rad_TekstNumeracja_CheckedChanged(object sender, EventArgs e)
		{
			OnChanged(e);
		}
		private void btnOpis_Wiecej_Click(object sender, System.EventArgs e)
		{
			btnOpis_Wiecej.Expanded = !btnOpis_Wiecej.Expanded;

			// The arrows in the text point to the action the next click performs.
			if (btnOpis_Wiecej.Expanded)
				btnOpis_Wiecej.Text = "Zaawansowane <<";
			else
				btnOpis_Wiecej.Text = "Zaawansowane >>";
			OnChanged(e);
		}
		private void tabControlWyborOpisu_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Only raises Changed; DoPage, which refreshes the controls and shows the matching
			// sub-form, is not called here.
			OnChanged(e);
		}

		private void chkPokazOpis_Click(object sender, EventArgs e)
		{
			// The tab index picks which settings object the shared checkbox writes to. Click fires
			// after the box toggles, so Checked already holds the new state.
			switch (this.tabControlWyborOpisu.SelectedIndex)
			{
				case 0:
					this.data.Opis.Pokaz = this.chkPokaz.Checked;
					break;
				case 1:
					this.data.Opis.NumeracjaStopni.Pokaz = this.chkPokaz.Checked;
					break;
			}
			OnChanged(e);
		}

		private void numWysCzcionki_Validated(object sender, EventArgs e)
		{
			switch (this.tabControlWyborOpisu.SelectedIndex)
			{
				case 0:
					this.data.Opis.Etykieta.WysCzcionki = (float)this.numWysCzcionki.Value;
					break;
				case 1:
					// Numbering height is capped at the step width of Biegi[0]. The edge offset is
					// then kept within WysCzcionki/2 and width minus WysCzcionki/2. With width 30
					// and height 10, an offset of 28 becomes 25 and an offset of 2 becomes 5. A
					// height of 40 is cut to 30, leaving 15 as the only allowed offset.
					float max = ((Bieg2D)this.data.Biegi[0]).Stopien.Szerokosc;
					float val = (float)this.numWysCzcionki.Value;
					if (val > max)
						val = max;
					this.data.Opis.NumeracjaStopni.WysCzcionki = val;
					if (this.data.Opis.NumeracjaStopni.OdstepOdKrawStopnia > ((Bieg2D)this.data.Biegi[0]).Stopien.Szerokosc - this.data.Opis.NumeracjaStopni.WysCzcionki / 2)
						this.data.Opis.NumeracjaStopni.OdstepOdKrawStopnia = ((Bieg2D)this.data.Biegi[0]).Stopien.Szerokosc - this.data.Opis.NumeracjaStopni.WysCzcionki / 2;
					else if (this.data.Opis.NumeracjaStopni.OdstepOdKrawStopnia < this.data.Opis.NumeracjaStopni.WysCzcionki/2)
						this.data.Opis.NumeracjaStopni.OdstepOdKrawStopnia = this.data.Opis.NumeracjaStopni.WysCzcionki / 2;
					break;
			}
			OnChanged(e);
		}
		private void numWysCzcionki_ValueChanged(object sender, EventArgs e)
		{
			// Returns unless the user is editing the control, so the Value assignments in DoPage
			// don't write back or raise Changed. User edits apply on each change instead of
			// waiting for Validated.
			if (!this.numWysCzcionki.Focused)
				return;
			numWysCzcionki_Validated(sender, e);
		}
		private void numSzerCzcionki_Validated(object sender, EventArgs e)
		{
			switch (this.tabControlWyborOpisu.SelectedIndex)
			{
				case 0:
					this.data.Opis.Etykieta.SzerCzcionki = (float)this.numSzerCzcionki.Value;
					break;
				case 1:
					this.data.Opis.NumeracjaStopni.SzerCzcionki = (float)this.numSzerCzcionki.Value;
					break;
			}
			OnChanged(e);
		}
		private void numSzerCzcionki_ValueChanged(object sender, EventArgs e)
		{
			if (!this.numSzerCzcionki.Focused)
				return;
			numSzerCzcionki_Validated(sender, e);
		}
		private void chkKursywa_Click(object sender, EventArgs e)
		{
			switch (this.tabControlWyborOpisu.SelectedIndex)
			{
				// 71 is stored for italic and 90 for upright; DoPage reads any value other than 90
				// as italic.
				case 0:
					if (chkKursywa.Checked == true)
						this.data.Opis.Etykieta.KatKursywyCzcionki = 71.0f;
					else
						this.data.Opis.Etykieta.KatKursywyCzcionki = 90.0f;
					break;
				case 1:
					if (chkKursywa.Checked == true)
						this.data.Opis.NumeracjaStopni.KatKursywyCzcionki = 71.0f;
					else
						this.data.Opis.NumeracjaStopni.KatKursywyCzcionki = 90.0f;
					break;
			}
			OnChanged(e);
		}
		private void cboCzcionkiOpisu_SelectedIndexChanged(object sender, EventArgs e)
		{
		}
		private void chkPokazEtykiete_Click(object sender, EventArgs e)
		{
			// Writes data.Opis.Pokaz whichever tab is selected.
			data.Opis.Pokaz = chkPokaz.Checked;
			OnChanged(e);
		}
	}
}
