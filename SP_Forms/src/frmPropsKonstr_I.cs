/*
 * Edits a Schody2D object in place through a small docked property page. DoPage copies the stair
 * type and the first landing's width and step counts into the controls. User edits write back into
 * the same object and raise Changed. The ValueChanged handlers act only while their control has
 * focus, so values that DoPage assigns are not written back. SetData swaps the object and passes
 * it on to any forms in liDockedForms.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;
using dkWinControlsLib;

namespace SP_Forms
{
	public partial class frmPropsKonstr_I : Form, IDockableForm
    {
		/// <summary>
		/// SetData forwards new data to each form listed here, casting it to IDockableForm.
		/// </summary>
		List<Form>	liDockedForms = new List<Form>();
		List<Size>	liDockedFormsDefSizes = new List<Size>();

		/// <summary>
		/// Shared by reference: every handler changes this object directly instead of a copy.
		/// </summary>
		GarbeLor.Schody2D data;
		Size				myDefaultSize;
		decimal				BackupValue;
		enTypSchodow		typSchodowBackup = default(enTypSchodow);

		public frmPropsKonstr_I(GarbeLor.Schody2D myData)
		{
			InitializeComponent();
			data = myData;
			// Taken after InitializeComponent, so it is the designer's size; GetDefaultSize
			// returns it.
			myDefaultSize = this.Size;
		}

		private void frmPropsKonstr_I_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// The landing branch reads Spoczniki[0] without checking the count, so that type needs at
		/// least one landing. Assigning Value throws ArgumentOutOfRangeException outside
		/// 0..1000000.
		/// </summary>
		private void DoPage()
		{
			// Type of construction
			if (data.TypSchodow == enTypSchodow.I_ZeSpocznikiem)
			{
				// Checked is set only when it differs, so an already checked button is left alone.
				if (radSpocznik.Checked == false)
					radSpocznik.Checked = true;
				lblTypSchodow_I.Text = "Ze spocznikiem";
				// Enter values into the fields
				numSzerSpocznika.Enabled = true;
				numSzerSpocznika.Value = (decimal)((Spocznik2D)data.Spoczniki[0]).Szerokosc;

				numStopniePrzed.Enabled = true;
				numStopniePrzed.Value = ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniPrzed;

				numStopnieZa.Enabled = true;
				numStopnieZa.Value = ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniZa;
				// set correct appearance to radio buttons
				radBezSpocznika.BackColor = SystemColors.Control;
				radSpocznik.BackColor = SystemColors.GradientActiveCaption;
			}
			else
			{
				if (radBezSpocznika.Checked == false)
					radBezSpocznika.Checked = true;
				lblTypSchodow_I.Text = "Bez spocznika";
				// Enter values into the fields
				numSzerSpocznika.Value = 0;
				numSzerSpocznika.Enabled = false;

				numStopniePrzed.Value = 0;
				numStopniePrzed.Enabled = false;

				numStopnieZa.Value = 0;
				numStopnieZa.Enabled = false;
				// set correct appearance to radio buttons
				radBezSpocznika.BackColor = SystemColors.GradientActiveCaption;
				radSpocznik.BackColor = SystemColors.Control;
			}

			lblRys_L.BackColor = System.Drawing.Color.FromArgb(255, 204, 153);
		}

		public Size GetDefaultSize()
		{ return myDefaultSize; }
		public string GetDefaultName()
		{ return this.Text; }
		void IDockableForm.DoPage()
		{ DoPage(); }

        public event EventHandler Changed;

		public GarbeLor.Schody2D GetData()
		{ return data; }

		/// <summary>
		/// Does not call DoPage, so the controls keep their old values until DoPage runs. Any
		/// exception from a hosted form, including a failed cast, is swallowed.
		/// </summary>
		public void SetData(GarbeLor.Schody2D value)
		{ 
			data = value;
			// change data in all hosted forms
			foreach (Form hostedForm in liDockedForms)
			{
				try
				{ ((IDockableForm)hostedForm).SetData(value); }
				catch {}
			}
		}

        protected virtual void OnChanged(EventArgs e)
        {
            if (Changed != null)
                Changed(this, e);
        }

		#region Typ schodow

		/// <summary>
		/// Both type buttons share this handler. It only changes TypSchodow and raises Changed; it
		/// does not call DoPage, so the fields are not re-enabled here.
		/// </summary>
		private void radTypSchodow_Click(object sender, EventArgs e)
		{
			RadioButton radio = (RadioButton)sender;
			if (radio.Checked)
			{
				if (radio.Equals(radBezSpocznika))
					data.TypSchodow = enTypSchodow.I_BezSpocznika;
				if (radio.Equals(radSpocznik))
					data.TypSchodow = enTypSchodow.I_ZeSpocznikiem;
				OnChanged(e);
			}
		}

		/// <summary>
		/// Hidden (Visible is false) but still wired; it sets the same type from the check state.
		/// </summary>
		private void chkSpocznik_I_Click(object sender, EventArgs e)
		{
			if (chkSpocznik.Checked)
				data.TypSchodow = enTypSchodow.I_ZeSpocznikiem;
			else
				data.TypSchodow = enTypSchodow.I_BezSpocznika;
			OnChanged(e);
		}

		#endregion

		#region Parametry

		/// <summary>
		/// Does nothing when there is no landing; otherwise the decimal is narrowed to float.
		/// </summary>
		private void numSzerSpocznika_I_Validated(object sender, EventArgs e)
		{
			if (data.Spoczniki.Count == 0)
				return;

			((Spocznik2D)data.Spoczniki[0]).Szerokosc = (float)numSzerSpocznika.Value;

            OnChanged(e);
		}

		/// <summary>
		/// The focus check lets typing or spinning update data at once while ignoring values set
		/// from code.
		/// </summary>
		private void numSzerSpocznika_I_ValueChanged(object sender, EventArgs e)
		{
			if (!numSzerSpocznika.Focused)
				return;
			numSzerSpocznika_I_Validated(sender, e);
		}		

		private void numStopnieZaSpocz_I_Validated_v1(object sender, EventArgs e)
		{
			if (data.Spoczniki.Count == 0)
				return;

			// Keeps the current before + after total and rejects values outside 1..total-1,
			// restoring BackupValue.
			int mySuma = ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniPrzed + ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniZa;
			// Check values
			if ((int)numStopnieZa.Value <= mySuma - 1 && (int)numStopnieZa.Value >= 1)
			{
				// Set data
				((Spocznik2D)data.Spoczniki[0]).LiczbaStopniZa = (int)numStopnieZa.Value;
				((Spocznik2D)data.Spoczniki[0]).LiczbaStopniPrzed = mySuma - ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniZa;
				// Save last correct value
				BackupValue = numStopnieZa.Value;
			}
			else
			{
				// Return to last correct value
				numStopnieZa.Value = BackupValue;
			}

            OnChanged(e);
		}
		/// <summary>
		/// The total is the first flight's LiczbaStopni, so Biegi must be non-empty. "After" is
		/// clamped to 1..total-1 and "before" gets the rest. Example: total 16, input 20 gives
		/// after 15, before 1; input 0 gives after 1, before 15. With total 1 the second clamp
		/// yields 0. The clamped value is not written back to the control.
		/// </summary>
		private void numStopnieZaSpocz_I_Validated(object sender, EventArgs e)
		{
			if (data.Spoczniki.Count == 0)
				return;

			int mySuma = ((Bieg2D)data.Biegi[0]).LiczbaStopni;
			Spocznik2D mySpocznik = (Spocznik2D)data.Spoczniki[0];
			int myStopnieZa = (int)numStopnieZa.Value;
			myStopnieZa = myStopnieZa > 0 ? myStopnieZa : 1;
			myStopnieZa = myStopnieZa < (mySuma - 1) ? myStopnieZa : (mySuma - 1);
			mySpocznik.LiczbaStopniZa = myStopnieZa;
			mySpocznik.LiczbaStopniPrzed = mySuma - mySpocznik.LiczbaStopniZa;

            OnChanged(e);
		}

		private void numStopnieZaSpocz_I_ValueChanged(object sender, EventArgs e)
		{
			if (!numStopnieZa.Focused)
				return;
			numStopnieZaSpocz_I_Validated(sender, e);
		}


		private void numStopniePrzedSpocz_I_Validated_v1(object sender, EventArgs e)
		{
			if (data.Spoczniki.Count == 0)
				return;

			int mySuma = ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniPrzed + ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniZa;
			// Check values
			if ((int)numStopniePrzed.Value <= mySuma - 1 && (int)numStopniePrzed.Value >= 1)
			{
				// Set data
				((Spocznik2D)data.Spoczniki[0]).LiczbaStopniPrzed = (int)numStopniePrzed.Value;
				((Spocznik2D)data.Spoczniki[0]).LiczbaStopniZa = mySuma - ((Spocznik2D)data.Spoczniki[0]).LiczbaStopniPrzed;
				// Save last correct value
				BackupValue = numStopniePrzed.Value;
			}
			else
			{
				// Return to last correct value
				numStopniePrzed.Value = BackupValue;
			}

            OnChanged(e);
		}
		/// <summary>
		/// Mirror of the "after" handler: "before" is clamped to 1..total-1 and "after" = total -
		/// before.
		/// </summary>
		private void numStopniePrzedSpocz_I_Validated(object sender, EventArgs e)
		{
			if (data.Spoczniki.Count == 0)
				return;

			int mySuma = ((Bieg2D)data.Biegi[0]).LiczbaStopni;
			Spocznik2D mySpocznik = (Spocznik2D)data.Spoczniki[0];
			int myStopniePrzed = (int)numStopniePrzed.Value;
			myStopniePrzed = myStopniePrzed > 0 ? myStopniePrzed : 1;
			myStopniePrzed = myStopniePrzed < (mySuma - 1) ? myStopniePrzed : (mySuma - 1);
			mySpocznik.LiczbaStopniPrzed = myStopniePrzed;
			mySpocznik.LiczbaStopniZa = mySuma - mySpocznik.LiczbaStopniPrzed;

            OnChanged(e);
		}


		private void numStopniePrzedSpocz_I_ValueChanged(object sender, EventArgs e)
		{
			if (!numStopniePrzed.Focused)
				return;
			numStopniePrzedSpocz_I_Validated(sender, e);
		}

		#endregion
	}
}
