/*
 * Edits the label settings held in data.Opis.Etykieta through a docked panel of combos, radio
 * buttons and numeric boxes. DoPage copies the stored values into the controls, and each control's
 * event handler writes its value straight back into the same object and then raises Changed. The
 * one shared state is the data reference: the constructor sets it, SetData swaps it and forwards
 * it to docked forms, and every handler dereferences it. Hosts call DoPage after giving the panel
 * data so the controls show the current settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SP_Forms
{
	/// <summary>
	/// Dockable panel that edits data.Opis.Etykieta. Every handler writes its setting straight into
	/// that object and then raises Changed.
	/// </summary>
	public class frmPropsOpis_BlokTekstowy : Form, IDockableForm
	{
		/// <summary>
		/// data must be non-null before DoPage or any control event runs, since all of them
		/// dereference it.
		/// </summary>
		public frmPropsOpis_BlokTekstowy(GarbeLor.Schody2D myData)
		{
			// None of the designer's property assignments raise the wired handlers, so the
			// controls can be built while data is still null.
			InitializeComponent();
			this.data = myData;
		}

		/// <summary>
		/// Many of these controls start hidden. With a client area of 267 by 120, only the two
		/// decimal-place combos and the separator combo are shown, together with their labels.
		/// </summary>
		internal Label lblKierunekTekstu;
		internal Label lblLiczbaWierszyTekstu;
		internal Label lblSepMiejscDzies;
		internal Label lblOdstepWierszyTekstu;
		internal Panel panSepMiejscDzies;
		internal RadioButton radSepMiejscDzies_Kropka;
		internal RadioButton radSepMiejscDzies_Przecinek;
		internal Panel panObrotTekstu;
		internal RadioButton radObrotTekstu_L;
		internal RadioButton radObrotTekstu_P;
		internal ComboBox cboIloscMiejsPoPrzec_Opis_SzerStopnia;
		internal Panel panPolozenieTekstu;
		internal RadioButton radPolTekstu_Dowolne;
		internal RadioButton radPolTekstu_WgLiniiBiegu;
		internal ComboBox cboIloscMiejsPoPrzec_Opis;
		internal Label lblOdstepTekstuOdLiniiBiegu;
		internal RadioButton radSposRysJedenWiersz_Opis;
		internal RadioButton radSposRysDwaWiersze_Opis;
		internal Label lblPolozenieTekstu;
		internal Label Label25;
		internal Label label56;
		internal Label Label26;

		/// <summary>
		/// The handlers write into this object directly, with no copy or commit step, so every edit
		/// is live on it at once.
		/// </summary>
		private GarbeLor.Schody2D data;
		#region Windows Form Designer generated code
		private System.ComponentModel.IContainer components;
		#endregion
		private System.Drawing.Size myDefaultSize;
		#region IDockableForm Members
		/// <summary>
		/// SetData passes new data to every form in this list. A form that lacks IDockableForm gets
		/// no update.
		/// </summary>
		List<Form> liDockedForms = new List<Form>();
		List<Size> liDockedFormsDefSizes = new List<Size>();

		/// <summary>
		/// Does nothing. The controls are filled only by DoPage.
		/// </summary>
		private void frmPropsOpis_BlokTekstowy_Load(object sender, System.EventArgs e)
		{

		}


		/// <summary>
		/// Copies the label settings from data into the controls. Call it after data is set;
		/// SetData does not call it.
		/// </summary>
		private void DoPage()
		{
			// ilosc miejsc po przecinku dla opisu stopni  PionSchodow
			if (data.Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia == 0)
			{
				// Setting Text on a DropDownList selects the matching item. If the selection
				// changes, the SelectedIndexChanged handler writes the index back and raises
				// Changed. Any stored value other than 0 or 1 (e.g. 5 or -1) selects "0.00" and so
				// comes back as 2.
				cboIloscMiejsPoPrzec_Opis.Text = cboIloscMiejsPoPrzec_Opis.Items[0].ToString();
			}
			else if (data.Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia == 1)
			{
				// With the combo items "0", "0.0" and "0.00", a stored value of 1 selects "0.0",
				// which is index 1.
				cboIloscMiejsPoPrzec_Opis.Text = cboIloscMiejsPoPrzec_Opis.Items[1].ToString();
			}
			else
			{
				cboIloscMiejsPoPrzec_Opis.Text = cboIloscMiejsPoPrzec_Opis.Items[2].ToString();
			}

			// ilosc miejsc po przecinku dla opisu stopni  szerokości stopnia
			if (data.Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia == 0)
			{
				// This is the same mapping as above, applied to IloscMiejscPoPrzecinku_SzerStopnia
				// and the second combo.
				cboIloscMiejsPoPrzec_Opis_SzerStopnia.Text = cboIloscMiejsPoPrzec_Opis_SzerStopnia.Items[0].ToString();
			}
			else if (data.Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia == 1)
			{
				cboIloscMiejsPoPrzec_Opis_SzerStopnia.Text = cboIloscMiejsPoPrzec_Opis_SzerStopnia.Items[1].ToString();
			}
			else
			{
				cboIloscMiejsPoPrzec_Opis_SzerStopnia.Text = cboIloscMiejsPoPrzec_Opis_SzerStopnia.Items[2].ToString();
			}


			//odstep od linii biegu
			numOdstepTekstuOdLiniiBiegu.Value = (decimal)(float)data.Opis.Etykieta.OdstepTekstuOdLiniiBiegu;
			// Value must lie within the control's Minimum..Maximum or the setter throws. This box
			// keeps the default 0..100, and the offset box allows 0..1000000.
			numOdstepWierszyTekstu.Value = Math.Min(numOdstepWierszyTekstu.Maximum, Math.Max(numOdstepWierszyTekstu.Minimum, (decimal)(float)data.Opis.Etykieta.OdstepMiedzyWierszami));

			// Free placement uses line spacing and not the offset from the walking line; placement
			// along the walking line is the reverse.
			if (data.Opis.Etykieta.PolozenieTekstu == GarbeLor.enPolozenieTekstu.Dowolne)
			{
				// Setting Checked in code does not raise Click. These radio assignments therefore
				// write nothing back and raise no Changed, unlike the combo assignments further
				// down.
				this.radPolTekstu_Dowolne.Checked = true;
				// The placement click handlers do not change Enabled. The enabled box follows a
				// placement change only when DoPage runs again.
				numOdstepTekstuOdLiniiBiegu.Enabled = false;
				numOdstepWierszyTekstu.Enabled = true;
			}
			else
			{
				this.radPolTekstu_WgLiniiBiegu.Checked = true;
				numOdstepTekstuOdLiniiBiegu.Enabled = true;
				numOdstepWierszyTekstu.Enabled = false;
			}

			// A value that is neither TAk nor Nie leaves both rotation buttons as they were.
			if (data.Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Lewo)
				this.radObrotTekstu_L.Checked = true;
			else if (data.Opis.Etykieta.ObrotTekstu == GarbeLor.enObrotTekstuOpisu.Prawo)
				this.radObrotTekstu_P.Checked = true;


			// Any layout other than JedenWiersz takes the two-line branch.
			if (data.Opis.Etykieta.UkladTekstu == GarbeLor.enUkladTekstuEtykiety.JedenWiersz)
			{
				this.radSposRysJedenWiersz_Opis.Checked = true;
				// Setting the index also runs cboLiczbaWierszyTekstu_SelectedIndexChanged, which
				// stores the same layout and raises Changed. The radio pair and the combo edit one
				// setting, so both are set here to stay in step.
				this.cboLiczbaWierszyTekstu.SelectedIndex = 0;
			}
			else
			{
				this.radSposRysDwaWiersze_Opis.Checked = true;
				this.cboLiczbaWierszyTekstu.SelectedIndex = 1;
			}

			// Any separator other than Kropka takes the Przecinek branch.
			if (this.data.Opis.Etykieta.SeparatorMiejscDzies == GarbeLor.enSeparatorMiejscDzies.Kropka)
			{
				this.radSepMiejscDzies_Kropka.Checked = true;
				// If the index changes, cboSeparatorMiejscDzies_SelectedIndexChanged writes the
				// same separator back and raises Changed.
				this.cboSeparatorMiejscDzies.SelectedIndex = 0;
			}
			else
			{
				this.radSepMiejscDzies_Przecinek.Checked = true;
				this.cboSeparatorMiejscDzies.SelectedIndex = 1;
			}
		}
		public Size GetDefaultSize()
		{
			return myDefaultSize;
		}
		/// <summary>
		/// Return a name to use for default docking arrangment.
		/// </summary>
		public string GetDefaultName()
		{
			// The docking name is the form caption, "Blok tekstowy".
			return this.Text;
		}

		/// <summary>
		/// The explicit interface member forwards to the private DoPage, so hosts can refresh the
		/// panel through IDockableForm.
		/// </summary>
		void IDockableForm.DoPage()
		{
			DoPage();
		}
		#endregion
		#region modification events

		/// <summary>
		/// Raised after every write a handler makes, with this form as sender.
		/// </summary>
		public event EventHandler Changed;
		/// <summary>
		/// Returns the live object that the handlers edit, not a snapshot.
		/// </summary>
		public GarbeLor.Schody2D GetData()
		{
			return this.data;
		}
		public void SetData(GarbeLor.Schody2D value)
		{
			// From here on, every handler writes into the new object. The controls still show the
			// old values until DoPage runs.
			this.data = value;

			// Every docked form gets the new data. An exception from one, including the cast
			// failing for a form without IDockableForm, is swallowed so the rest are still
			// updated.
			foreach (Form frm in this.liDockedForms)
			{
				try
				{
					((IDockableForm)frm).SetData(value);
				}
				catch
				{
					;
				}
			}
		}
		/// <summary>
		/// Subscribers run synchronously inside the handler that made the edit, so they already see
		/// the new value in data.
		/// </summary>
		protected virtual void OnChanged(EventArgs e)
		{
			if ((this.Changed != null))
			{
				this.Changed(this, e);
			}
		}

		#endregion
		private NumericUpDown numOdstepWierszyTekstu;
		private NumericUpDown numOdstepTekstuOdLiniiBiegu;
		internal ComboBox cboLiczbaWierszyTekstu;

		private void radPolTekstu_Dowolne_Click(System.Object sender, System.EventArgs e)
		{
			// Click comes after the radio button checks itself. Changed is raised even when this
			// option was already selected.
			if (this.radPolTekstu_Dowolne.Checked)
			{
				this.data.Opis.Etykieta.PolozenieTekstu = GarbeLor.enPolozenieTekstu.Dowolne;
			}
			this.OnChanged(e);
		}

		/// <summary>
		/// Follows the same pattern as radPolTekstu_Dowolne_Click.
		/// </summary>
		private void radPolTekstu_WgLiniiBiegu_Click(System.Object sender, System.EventArgs e)
		{
			if (this.radPolTekstu_WgLiniiBiegu.Checked)
			{
				this.data.Opis.Etykieta.PolozenieTekstu = GarbeLor.enPolozenieTekstu.WgLiniiBiegu;
			}
			this.OnChanged(e);
		}
		/// <summary>
		/// This pair and cboLiczbaWierszyTekstu both set UkladTekstu. A click here does not move
		/// the combo, so the two can differ until DoPage runs.
		/// </summary>
		private void radSposRysJedenWiersz_Opis_Click(System.Object sender, System.EventArgs e)
		{
			if (this.radSposRysJedenWiersz_Opis.Checked)
			{
				this.data.Opis.Etykieta.UkladTekstu = GarbeLor.enUkladTekstuEtykiety.JedenWiersz;
			}
			this.OnChanged(e);
		}

		private void radSposRysDwaWiersze_Opis_Click(System.Object sender, System.EventArgs e)
		{
			if (this.radSposRysDwaWiersze_Opis.Checked)
			{
				this.data.Opis.Etykieta.UkladTekstu = GarbeLor.enUkladTekstuEtykiety.DwaWiersze;
			}
			this.OnChanged(e);
		}


		/// <summary>
		/// The two rotation buttons share panObrotTekstu, so checking one unchecks the other before
		/// Click runs.
		/// </summary>
		private void radObrotTekstu_L_Click(System.Object sender, System.EventArgs e)
		{
			if (this.radObrotTekstu_L.Checked)
			{
				this.data.Opis.Etykieta.ObrotTekstu = GarbeLor.enObrotTekstuOpisu.Lewo;
			}
			this.OnChanged(e);
		}

		private void radObrotTekstu_P_Click(System.Object sender, System.EventArgs e)
		{
			if (this.radObrotTekstu_P.Checked)
			{
				this.data.Opis.Etykieta.ObrotTekstu = GarbeLor.enObrotTekstuOpisu.Prawo;
			}
			this.OnChanged(e);
		}

		/// <summary>
		/// Narrows the decimal to float, so 12.5 is stored as 12.5f. After a spin click has already
		/// committed through ValueChanged, leaving the box commits the same value again and raises
		/// Changed a second time.
		/// </summary>
		private void numOdstepWierszyTekstu_Validated(System.Object sender, System.EventArgs e)
		{
			this.data.Opis.Etykieta.OdstepMiedzyWierszami = (float)this.numOdstepWierszyTekstu.Value;
			this.OnChanged(e);
		}

		private void numOdstepWierszyTekstu_ValueChanged(System.Object sender, System.EventArgs e)
		{

			// Only commits while the box has focus, so DoPage's own Value assignment neither
			// writes back nor raises Changed. Spin clicks commit at once, and typed text commits
			// on Validated.
			if (!this.numOdstepWierszyTekstu.Focused)
				return;
			// Validated is the single place where this value is committed.
			this.numOdstepWierszyTekstu_Validated(sender, e);
		}

		/// <summary>
		/// Uses the same commit path as numOdstepWierszyTekstu_Validated. The box allows 0 to
		/// 1000000.
		/// </summary>
		private void numOdstepTekstuOdLiniiBiegu_Validated(System.Object sender, System.EventArgs e)
		{
			this.data.Opis.Etykieta.OdstepTekstuOdLiniiBiegu = (float)this.numOdstepTekstuOdLiniiBiegu.Value;
			this.OnChanged(e);
		}

		private void numOdstepTekstuOdLiniiBiegu_Opis_ValueChanged(System.Object sender, System.EventArgs e)
		{

			// Same focus rule as numOdstepWierszyTekstu_ValueChanged.
			if (!this.numOdstepTekstuOdLiniiBiegu.Focused)
				return;

			this.numOdstepTekstuOdLiniiBiegu_Validated(sender, e);
		}


		private void cboIloscMiejsPoPrzec_Opis_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// Any index other than 0 or 1 stores 2.
			if (this.cboIloscMiejsPoPrzec_Opis.SelectedIndex == 0)
			{
				// The index equals the digit count: index 0 stores 0, index 1 stores 1.
				this.data.Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia = 0;
			}
			else if (this.cboIloscMiejsPoPrzec_Opis.SelectedIndex == 1)
			{
				this.data.Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia = 1;
			}
			else
			{
				this.data.Opis.Etykieta.IloscMiejscPoPrzecinku_WysStopnia = 2;
			}
			this.OnChanged(e);
		}

		/// <summary>
		/// Maps the index the same way as cboIloscMiejsPoPrzec_Opis_SelectedIndexChanged, but for
		/// the SzerStopnia setting.
		/// </summary>
		private void cboIloscMiejsPoPrzec_Opis_SzerStopnia_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (this.cboIloscMiejsPoPrzec_Opis_SzerStopnia.SelectedIndex == 0)
			{
				this.data.Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia = 0;
			}
			else if (this.cboIloscMiejsPoPrzec_Opis_SzerStopnia.SelectedIndex == 1)
			{
				this.data.Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia = 1;
			}
			else
			{
				this.data.Opis.Etykieta.IloscMiejscPoPrzecinku_SzerStopnia = 2;
			}
			this.OnChanged(e);
		}

		/// <summary>
		/// These radios and cboSeparatorMiejscDzies both set SeparatorMiejscDzies. A click here
		/// does not move the combo.
		/// </summary>
		private void radSepMiejscDzies_Kropka_Click(System.Object sender, System.EventArgs e)
		{
			if (this.radSepMiejscDzies_Kropka.Checked)
			{
				this.data.Opis.Etykieta.SeparatorMiejscDzies = GarbeLor.enSeparatorMiejscDzies.Kropka;
			}

			this.OnChanged(e);
		}

		private void radSepMiejscDzies_Przecinek_Click(System.Object sender, System.EventArgs e)
		{
			if (this.radSepMiejscDzies_Przecinek.Checked)
			{
				this.data.Opis.Etykieta.SeparatorMiejscDzies = GarbeLor.enSeparatorMiejscDzies.Przecinek;
			}
			this.OnChanged(e);
		}

		private void cboLiczbaWierszyTekstu_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			// With no selection (-1) the data is left as is, but Changed is still raised.
			if (this.cboLiczbaWierszyTekstu.SelectedIndex == 0)
			{
				this.data.Opis.Etykieta.UkladTekstu = GarbeLor.enUkladTekstuEtykiety.JedenWiersz;
			}

			if (this.cboLiczbaWierszyTekstu.SelectedIndex == 1)
			{
				this.data.Opis.Etykieta.UkladTekstu = GarbeLor.enUkladTekstuEtykiety.DwaWiersze;
			}

			this.OnChanged(e);
		}

		/// <summary>
		/// The ifs are separate rather than chained. An index of -1 leaves the separator unchanged
		/// but still raises Changed.
		/// </summary>
		private void cboSeparatorMiejscDzies_SelectedIndexChanged(System.Object sender, System.EventArgs e)
		{
			if (this.cboSeparatorMiejscDzies.SelectedIndex == 0)
			{
				this.data.Opis.Etykieta.SeparatorMiejscDzies = GarbeLor.enSeparatorMiejscDzies.Kropka;
			}

			if (this.cboSeparatorMiejscDzies.SelectedIndex == 1)
			{
				this.data.Opis.Etykieta.SeparatorMiejscDzies = GarbeLor.enSeparatorMiejscDzies.Przecinek;
			}
			this.OnChanged(e);
		}

		/// <summary>
		/// base.Dispose releases the child controls. components is disposed only when disposing is
		/// true and the field is not null.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates every control, sets its layout, loads the two rotation button images from the
		/// form's resources and wires the handlers. Layout and the numeric boxes' initialisation
		/// stay suspended until every property is set.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPropsOpis_BlokTekstowy));

			this.lblKierunekTekstu = new System.Windows.Forms.Label();
			this.lblLiczbaWierszyTekstu = new System.Windows.Forms.Label();
			this.lblSepMiejscDzies = new System.Windows.Forms.Label();
			this.lblOdstepWierszyTekstu = new System.Windows.Forms.Label();
			this.panSepMiejscDzies = new System.Windows.Forms.Panel();
			this.radSepMiejscDzies_Kropka = new System.Windows.Forms.RadioButton();
			this.radSepMiejscDzies_Przecinek = new System.Windows.Forms.RadioButton();
			this.panObrotTekstu = new System.Windows.Forms.Panel();
			this.radObrotTekstu_L = new System.Windows.Forms.RadioButton();
			this.radObrotTekstu_P = new System.Windows.Forms.RadioButton();
			this.cboIloscMiejsPoPrzec_Opis_SzerStopnia = new System.Windows.Forms.ComboBox();
			this.panPolozenieTekstu = new System.Windows.Forms.Panel();
			this.radPolTekstu_Dowolne = new System.Windows.Forms.RadioButton();
			this.radPolTekstu_WgLiniiBiegu = new System.Windows.Forms.RadioButton();
			this.cboIloscMiejsPoPrzec_Opis = new System.Windows.Forms.ComboBox();
			this.lblOdstepTekstuOdLiniiBiegu = new System.Windows.Forms.Label();
			this.radSposRysJedenWiersz_Opis = new System.Windows.Forms.RadioButton();
			this.radSposRysDwaWiersze_Opis = new System.Windows.Forms.RadioButton();
			this.lblPolozenieTekstu = new System.Windows.Forms.Label();
			this.Label25 = new System.Windows.Forms.Label();
			this.label56 = new System.Windows.Forms.Label();
			this.Label26 = new System.Windows.Forms.Label();
			this.numOdstepWierszyTekstu = new System.Windows.Forms.NumericUpDown();
			this.numOdstepTekstuOdLiniiBiegu = new System.Windows.Forms.NumericUpDown();
			this.cboLiczbaWierszyTekstu = new System.Windows.Forms.ComboBox();
			this.cboSeparatorMiejscDzies = new System.Windows.Forms.ComboBox();
			this.panSepMiejscDzies.SuspendLayout();
			this.panObrotTekstu.SuspendLayout();
			this.panPolozenieTekstu.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numOdstepWierszyTekstu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numOdstepTekstuOdLiniiBiegu)).BeginInit();
			this.SuspendLayout();
			
			//
 //lblKierunekTekstu
			//
			this.lblKierunekTekstu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblKierunekTekstu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblKierunekTekstu.Location = new System.Drawing.Point(10, 235);
			this.lblKierunekTekstu.Name = "lblKierunekTekstu";
			this.lblKierunekTekstu.Size = new System.Drawing.Size(135, 17);
			this.lblKierunekTekstu.TabIndex = 87;
			this.lblKierunekTekstu.Text = "Układ tekstu:";
			this.lblKierunekTekstu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblKierunekTekstu.Visible = false;
			//
 //lblLiczbaWierszyTekstu
			//
			this.lblLiczbaWierszyTekstu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblLiczbaWierszyTekstu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblLiczbaWierszyTekstu.Location = new System.Drawing.Point(10, 218);
			this.lblLiczbaWierszyTekstu.Name = "lblLiczbaWierszyTekstu";
			this.lblLiczbaWierszyTekstu.Size = new System.Drawing.Size(135, 17);
			this.lblLiczbaWierszyTekstu.TabIndex = 88;
			this.lblLiczbaWierszyTekstu.Text = "Liczba wierszy tekstu:";
			this.lblLiczbaWierszyTekstu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLiczbaWierszyTekstu.Visible = false;
			//
 //lblSepMiejscDzies
			//
			this.lblSepMiejscDzies.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblSepMiejscDzies.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSepMiejscDzies.Location = new System.Drawing.Point(10, 78);
			this.lblSepMiejscDzies.Name = "lblSepMiejscDzies";
			this.lblSepMiejscDzies.Size = new System.Drawing.Size(159, 17);
			this.lblSepMiejscDzies.TabIndex = 89;
			this.lblSepMiejscDzies.Text = "Separator miejsc dziesiętnych:";
			this.lblSepMiejscDzies.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
 //lblOdstepWierszyTekstu
			//
			this.lblOdstepWierszyTekstu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblOdstepWierszyTekstu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblOdstepWierszyTekstu.Location = new System.Drawing.Point(10, 266);
			this.lblOdstepWierszyTekstu.Name = "lblOdstepWierszyTekstu";
			this.lblOdstepWierszyTekstu.Size = new System.Drawing.Size(135, 17);
			this.lblOdstepWierszyTekstu.TabIndex = 97;
			this.lblOdstepWierszyTekstu.Text = "Odstęp wierszy:";
			this.lblOdstepWierszyTekstu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblOdstepWierszyTekstu.Visible = false;
			//
 //panSepMiejscDzies
			//
			this.panSepMiejscDzies.Controls.Add(this.radSepMiejscDzies_Kropka);
			this.panSepMiejscDzies.Controls.Add(this.radSepMiejscDzies_Przecinek);
			this.panSepMiejscDzies.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.panSepMiejscDzies.Location = new System.Drawing.Point(10, 286);
			this.panSepMiejscDzies.Name = "panSepMiejscDzies";
			this.panSepMiejscDzies.Size = new System.Drawing.Size(244, 25);
			this.panSepMiejscDzies.TabIndex = 100;
			this.panSepMiejscDzies.TabStop = true;
			this.panSepMiejscDzies.Visible = false;
			//
 //radSepMiejscDzies_Kropka
			//
			this.radSepMiejscDzies_Kropka.AutoSize = true;
			this.radSepMiejscDzies_Kropka.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radSepMiejscDzies_Kropka.Location = new System.Drawing.Point(14, 3);
			this.radSepMiejscDzies_Kropka.Name = "radSepMiejscDzies_Kropka";
			this.radSepMiejscDzies_Kropka.Size = new System.Drawing.Size(53, 16);
			this.radSepMiejscDzies_Kropka.TabIndex = 0;
			this.radSepMiejscDzies_Kropka.Text = "kropka";
			this.radSepMiejscDzies_Kropka.Click += new System.EventHandler(this.radSepMiejscDzies_Kropka_Click);
			//
 //radSepMiejscDzies_Przecinek
			//
			this.radSepMiejscDzies_Przecinek.AutoSize = true;
			this.radSepMiejscDzies_Przecinek.Checked = true;
			this.radSepMiejscDzies_Przecinek.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radSepMiejscDzies_Przecinek.Location = new System.Drawing.Point(72, 3);
			this.radSepMiejscDzies_Przecinek.Name = "radSepMiejscDzies_Przecinek";
			this.radSepMiejscDzies_Przecinek.Size = new System.Drawing.Size(66, 16);
			this.radSepMiejscDzies_Przecinek.TabIndex = 1;
			this.radSepMiejscDzies_Przecinek.TabStop = true;
			this.radSepMiejscDzies_Przecinek.Text = "przecinek";
			this.radSepMiejscDzies_Przecinek.Click += new System.EventHandler(this.radSepMiejscDzies_Przecinek_Click);
			//
 //panObrotTekstu
			//
			this.panObrotTekstu.Controls.Add(this.radObrotTekstu_L);
			this.panObrotTekstu.Controls.Add(this.radObrotTekstu_P);
			this.panObrotTekstu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.panObrotTekstu.Location = new System.Drawing.Point(171, 233);
			this.panObrotTekstu.Name = "panObrotTekstu";
			this.panObrotTekstu.Size = new System.Drawing.Size(86, 21);
			this.panObrotTekstu.TabIndex = 96;
			this.panObrotTekstu.TabStop = true;
			this.panObrotTekstu.Visible = false;
			//
 //radObrotTekstu_L
			//
			this.radObrotTekstu_L.Appearance = System.Windows.Forms.Appearance.Button;
			this.radObrotTekstu_L.Checked = true;
			this.radObrotTekstu_L.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.radObrotTekstu_L.Image = ((System.Drawing.Image)(resources.GetObject("radObrotTekstu_L.Image")));
			this.radObrotTekstu_L.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radObrotTekstu_L.Location = new System.Drawing.Point(0, 0);
			this.radObrotTekstu_L.Name = "radObrotTekstu_L";
			this.radObrotTekstu_L.Size = new System.Drawing.Size(21, 21);
			this.radObrotTekstu_L.TabIndex = 0;
			this.radObrotTekstu_L.TabStop = true;
			this.radObrotTekstu_L.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radObrotTekstu_L.Click += new System.EventHandler(this.radObrotTekstu_L_Click);
			//
 //radObrotTekstu_P
			//
			this.radObrotTekstu_P.Appearance = System.Windows.Forms.Appearance.Button;
			this.radObrotTekstu_P.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.radObrotTekstu_P.Image = ((System.Drawing.Image)(resources.GetObject("radObrotTekstu_P.Image")));
			this.radObrotTekstu_P.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radObrotTekstu_P.Location = new System.Drawing.Point(21, 0);
			this.radObrotTekstu_P.Name = "radObrotTekstu_P";
			this.radObrotTekstu_P.Size = new System.Drawing.Size(21, 21);
			this.radObrotTekstu_P.TabIndex = 1;
			this.radObrotTekstu_P.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radObrotTekstu_P.Click += new System.EventHandler(this.radObrotTekstu_P_Click);
			//
 //cboIloscMiejsPoPrzec_Opis_SzerStopnia
			//
			this.cboIloscMiejsPoPrzec_Opis_SzerStopnia.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboIloscMiejsPoPrzec_Opis_SzerStopnia.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cboIloscMiejsPoPrzec_Opis_SzerStopnia.ItemHeight = 13;
			this.cboIloscMiejsPoPrzec_Opis_SzerStopnia.Items.AddRange(new object[] {
		"0",
		"0.0",
		"0.00"});
			this.cboIloscMiejsPoPrzec_Opis_SzerStopnia.Location = new System.Drawing.Point(171, 53);
			this.cboIloscMiejsPoPrzec_Opis_SzerStopnia.Name = "cboIloscMiejsPoPrzec_Opis_SzerStopnia";
			this.cboIloscMiejsPoPrzec_Opis_SzerStopnia.Size = new System.Drawing.Size(86, 21);
			this.cboIloscMiejsPoPrzec_Opis_SzerStopnia.TabIndex = 99;
			this.cboIloscMiejsPoPrzec_Opis_SzerStopnia.SelectedIndexChanged += new System.EventHandler(this.cboIloscMiejsPoPrzec_Opis_SzerStopnia_SelectedIndexChanged);
			//
 //panPolozenieTekstu
			//
			this.panPolozenieTekstu.Controls.Add(this.radPolTekstu_Dowolne);
			this.panPolozenieTekstu.Controls.Add(this.radPolTekstu_WgLiniiBiegu);
			this.panPolozenieTekstu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.panPolozenieTekstu.Location = new System.Drawing.Point(10, 346);
			this.panPolozenieTekstu.Name = "panPolozenieTekstu";
			this.panPolozenieTekstu.Size = new System.Drawing.Size(244, 25);
			this.panPolozenieTekstu.TabIndex = 91;
			this.panPolozenieTekstu.TabStop = true;
			this.panPolozenieTekstu.Visible = false;
			//
 //radPolTekstu_Dowolne
			//
			this.radPolTekstu_Dowolne.AutoSize = true;
			this.radPolTekstu_Dowolne.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.radPolTekstu_Dowolne.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radPolTekstu_Dowolne.Location = new System.Drawing.Point(14, 3);
			this.radPolTekstu_Dowolne.Name = "radPolTekstu_Dowolne";
			this.radPolTekstu_Dowolne.Size = new System.Drawing.Size(62, 16);
			this.radPolTekstu_Dowolne.TabIndex = 0;
			this.radPolTekstu_Dowolne.TabStop = true;
			this.radPolTekstu_Dowolne.Text = "dowolne";
			this.radPolTekstu_Dowolne.Click += new System.EventHandler(this.radPolTekstu_Dowolne_Click);
			//
 //radPolTekstu_WgLiniiBiegu
			//
			this.radPolTekstu_WgLiniiBiegu.AutoSize = true;
			this.radPolTekstu_WgLiniiBiegu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.radPolTekstu_WgLiniiBiegu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radPolTekstu_WgLiniiBiegu.Location = new System.Drawing.Point(81, 3);
			this.radPolTekstu_WgLiniiBiegu.Name = "radPolTekstu_WgLiniiBiegu";
			this.radPolTekstu_WgLiniiBiegu.Size = new System.Drawing.Size(83, 16);
			this.radPolTekstu_WgLiniiBiegu.TabIndex = 1;
			this.radPolTekstu_WgLiniiBiegu.TabStop = true;
			this.radPolTekstu_WgLiniiBiegu.Text = "wg linii biegu";
			this.radPolTekstu_WgLiniiBiegu.Click += new System.EventHandler(this.radPolTekstu_WgLiniiBiegu_Click);
			//
 //cboIloscMiejsPoPrzec_Opis
			//
			this.cboIloscMiejsPoPrzec_Opis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboIloscMiejsPoPrzec_Opis.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cboIloscMiejsPoPrzec_Opis.ItemHeight = 13;
			this.cboIloscMiejsPoPrzec_Opis.Items.AddRange(new object[] {
		"0",
		"0.0",
		"0.00"});
			this.cboIloscMiejsPoPrzec_Opis.Location = new System.Drawing.Point(171, 28);
			this.cboIloscMiejsPoPrzec_Opis.Name = "cboIloscMiejsPoPrzec_Opis";
			this.cboIloscMiejsPoPrzec_Opis.Size = new System.Drawing.Size(86, 21);
			this.cboIloscMiejsPoPrzec_Opis.TabIndex = 98;
			this.cboIloscMiejsPoPrzec_Opis.SelectedIndexChanged += new System.EventHandler(this.cboIloscMiejsPoPrzec_Opis_SelectedIndexChanged);
			//
 //lblOdstepTekstuOdLiniiBiegu
			//
			this.lblOdstepTekstuOdLiniiBiegu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblOdstepTekstuOdLiniiBiegu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblOdstepTekstuOdLiniiBiegu.Location = new System.Drawing.Point(10, 191);
			this.lblOdstepTekstuOdLiniiBiegu.Name = "lblOdstepTekstuOdLiniiBiegu";
			this.lblOdstepTekstuOdLiniiBiegu.Size = new System.Drawing.Size(135, 17);
			this.lblOdstepTekstuOdLiniiBiegu.TabIndex = 83;
			this.lblOdstepTekstuOdLiniiBiegu.Text = "Odstęp od linii biegu:";
			this.lblOdstepTekstuOdLiniiBiegu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblOdstepTekstuOdLiniiBiegu.Visible = false;
			//
 //radSposRysJedenWiersz_Opis
			//
			this.radSposRysJedenWiersz_Opis.Appearance = System.Windows.Forms.Appearance.Button;
			this.radSposRysJedenWiersz_Opis.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.radSposRysJedenWiersz_Opis.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radSposRysJedenWiersz_Opis.Location = new System.Drawing.Point(169, 376);
			this.radSposRysJedenWiersz_Opis.Name = "radSposRysJedenWiersz_Opis";
			this.radSposRysJedenWiersz_Opis.Size = new System.Drawing.Size(21, 21);
			this.radSposRysJedenWiersz_Opis.TabIndex = 92;
			this.radSposRysJedenWiersz_Opis.Text = "1";
			this.radSposRysJedenWiersz_Opis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radSposRysJedenWiersz_Opis.Visible = false;
			this.radSposRysJedenWiersz_Opis.Click += new System.EventHandler(this.radSposRysJedenWiersz_Opis_Click);
			//
 //radSposRysDwaWiersze_Opis
			//
			this.radSposRysDwaWiersze_Opis.Appearance = System.Windows.Forms.Appearance.Button;
			this.radSposRysDwaWiersze_Opis.Checked = true;
			this.radSposRysDwaWiersze_Opis.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.radSposRysDwaWiersze_Opis.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radSposRysDwaWiersze_Opis.Location = new System.Drawing.Point(189, 376);
			this.radSposRysDwaWiersze_Opis.Name = "radSposRysDwaWiersze_Opis";
			this.radSposRysDwaWiersze_Opis.Size = new System.Drawing.Size(21, 21);
			this.radSposRysDwaWiersze_Opis.TabIndex = 93;
			this.radSposRysDwaWiersze_Opis.TabStop = true;
			this.radSposRysDwaWiersze_Opis.Text = "2";
			this.radSposRysDwaWiersze_Opis.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radSposRysDwaWiersze_Opis.Visible = false;
			this.radSposRysDwaWiersze_Opis.Click += new System.EventHandler(this.radSposRysDwaWiersze_Opis_Click);
			//
 //lblPolozenieTekstu
			//
			this.lblPolozenieTekstu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblPolozenieTekstu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblPolozenieTekstu.Location = new System.Drawing.Point(8, 325);
			this.lblPolozenieTekstu.Name = "lblPolozenieTekstu";
			this.lblPolozenieTekstu.Size = new System.Drawing.Size(247, 17);
			this.lblPolozenieTekstu.TabIndex = 85;
			this.lblPolozenieTekstu.Text = "Położenie bloku tekstowego:";
			this.lblPolozenieTekstu.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblPolozenieTekstu.Visible = false;
			//
 //Label25
			//
			this.Label25.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Label25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Label25.Location = new System.Drawing.Point(17, 29);
			this.Label25.Name = "Label25";
			this.Label25.Size = new System.Drawing.Size(135, 17);
			this.Label25.TabIndex = 86;
			this.Label25.Text = "...dla wysokości stopnia:";
			this.Label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
 //label56
			//
			this.label56.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label56.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label56.Location = new System.Drawing.Point(10, 8);
			this.label56.Name = "label56";
			this.label56.Size = new System.Drawing.Size(247, 17);
			this.label56.TabIndex = 84;
			this.label56.Text = "Ilość miejsc po przecinku...";
			this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
 //Label26
			//
			this.Label26.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Label26.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Label26.Location = new System.Drawing.Point(17, 54);
			this.Label26.Name = "Label26";
			this.Label26.Size = new System.Drawing.Size(135, 17);
			this.Label26.TabIndex = 90;
			this.Label26.Text = "...dla szerokości stopnia:";
			this.Label26.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
 //numOdstepWierszyTekstu
			//
			this.numOdstepWierszyTekstu.Location = new System.Drawing.Point(171, 266);
			this.numOdstepWierszyTekstu.Name = "numOdstepWierszyTekstu";
			this.numOdstepWierszyTekstu.Size = new System.Drawing.Size(86, 22);
			this.numOdstepWierszyTekstu.TabIndex = 101;
			this.numOdstepWierszyTekstu.Visible = false;
			this.numOdstepWierszyTekstu.ValueChanged += new System.EventHandler(this.numOdstepWierszyTekstu_ValueChanged);
			this.numOdstepWierszyTekstu.Validated += new System.EventHandler(this.numOdstepWierszyTekstu_Validated);
			//
 //numOdstepTekstuOdLiniiBiegu
			//
			this.numOdstepTekstuOdLiniiBiegu.Location = new System.Drawing.Point(171, 191);
			this.numOdstepTekstuOdLiniiBiegu.Maximum = new decimal(new int[] {
		1000000,
		0,
		0,
		0});
			this.numOdstepTekstuOdLiniiBiegu.Name = "numOdstepTekstuOdLiniiBiegu";
			this.numOdstepTekstuOdLiniiBiegu.Size = new System.Drawing.Size(86, 22);
			this.numOdstepTekstuOdLiniiBiegu.TabIndex = 101;
			this.numOdstepTekstuOdLiniiBiegu.Visible = false;
			this.numOdstepTekstuOdLiniiBiegu.ValueChanged += new System.EventHandler(this.numOdstepTekstuOdLiniiBiegu_Opis_ValueChanged);
			this.numOdstepTekstuOdLiniiBiegu.Validated += new System.EventHandler(this.numOdstepTekstuOdLiniiBiegu_Validated);
			//
 //cboLiczbaWierszyTekstu
			//
			this.cboLiczbaWierszyTekstu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboLiczbaWierszyTekstu.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cboLiczbaWierszyTekstu.ItemHeight = 15;
			this.cboLiczbaWierszyTekstu.Items.AddRange(new object[] {
		"1",
		"2"});
			this.cboLiczbaWierszyTekstu.Location = new System.Drawing.Point(171, 217);
			this.cboLiczbaWierszyTekstu.Name = "cboLiczbaWierszyTekstu";
			this.cboLiczbaWierszyTekstu.Size = new System.Drawing.Size(86, 23);
			this.cboLiczbaWierszyTekstu.TabIndex = 102;
			this.cboLiczbaWierszyTekstu.Visible = false;
			this.cboLiczbaWierszyTekstu.SelectedIndexChanged += new System.EventHandler(this.cboLiczbaWierszyTekstu_SelectedIndexChanged);
			//
 //cboSeparatorMiejscDzies
			//
			this.cboSeparatorMiejscDzies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cboSeparatorMiejscDzies.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cboSeparatorMiejscDzies.ItemHeight = 13;
			this.cboSeparatorMiejscDzies.Items.AddRange(new object[] {
		"kropka ( . )",
		"przecinek ( , )"});
			this.cboSeparatorMiejscDzies.Location = new System.Drawing.Point(171, 77);
			this.cboSeparatorMiejscDzies.Name = "cboSeparatorMiejscDzies";
			this.cboSeparatorMiejscDzies.Size = new System.Drawing.Size(86, 21);
			this.cboSeparatorMiejscDzies.TabIndex = 103;
			this.cboSeparatorMiejscDzies.SelectedIndexChanged += new System.EventHandler(this.cboSeparatorMiejscDzies_SelectedIndexChanged);
			//
 //frmPropsOpis_BlokTekstowy
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(267, 120);
			this.Controls.Add(this.cboSeparatorMiejscDzies);
			this.Controls.Add(this.cboLiczbaWierszyTekstu);
			this.Controls.Add(this.numOdstepTekstuOdLiniiBiegu);
			this.Controls.Add(this.numOdstepWierszyTekstu);
			this.Controls.Add(this.lblKierunekTekstu);
			this.Controls.Add(this.lblLiczbaWierszyTekstu);
			this.Controls.Add(this.lblSepMiejscDzies);
			this.Controls.Add(this.lblOdstepWierszyTekstu);
			this.Controls.Add(this.panSepMiejscDzies);
			this.Controls.Add(this.panObrotTekstu);
			this.Controls.Add(this.cboIloscMiejsPoPrzec_Opis_SzerStopnia);
			this.Controls.Add(this.panPolozenieTekstu);
			this.Controls.Add(this.cboIloscMiejsPoPrzec_Opis);
			this.Controls.Add(this.lblOdstepTekstuOdLiniiBiegu);
			this.Controls.Add(this.radSposRysJedenWiersz_Opis);
			this.Controls.Add(this.radSposRysDwaWiersze_Opis);
			this.Controls.Add(this.lblPolozenieTekstu);
			this.Controls.Add(this.Label25);
			this.Controls.Add(this.label56);
			this.Controls.Add(this.Label26);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmPropsOpis_BlokTekstowy";
			this.Text = "Blok tekstowy";
			this.Load += new System.EventHandler(this.frmPropsOpis_BlokTekstowy_Load);
			this.panSepMiejscDzies.ResumeLayout(false);
			this.panSepMiejscDzies.PerformLayout();
			this.panObrotTekstu.ResumeLayout(false);
			this.panPolozenieTekstu.ResumeLayout(false);
			this.panPolozenieTekstu.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numOdstepWierszyTekstu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numOdstepTekstuOdLiniiBiegu)).EndInit();
			this.ResumeLayout(false);

	}
	/// <summary>
	/// The field is declared after InitializeComponent. C# field order has no effect on when it is
	/// usable.
	/// </summary>
	internal ComboBox cboSeparatorMiejscDzies;
}
}
