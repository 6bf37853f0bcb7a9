/*
 * Settings page for a U-shaped stair with one landing, which a host docks and refreshes through
 * IDockableForm. DoPage copies the landing width, Dusza, the step split around the landing and the
 * two extra widths into the controls, and picks the flight and landing pictures by KierunekBiegu.
 * Each numeric box has two handlers: ValueChanged forwards to Validated only while the box has
 * focus, and Validated writes the box into data and raises Changed so listeners can redraw.
 * SetData replaces the model and passes it on to docked forms, but only DoPage refreshes the
 * controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using GarbeLor;
using SP_Data;

namespace SP_Forms
{
	/// <summary>
	/// Settings panel for a U-shaped stair with one landing. Every handler casts data to Schody_U
	/// and Spoczniki[0] to Spocznik2D, so data must be of those types and hold at least one
	/// landing.
	/// </summary>
	public class frmPropsKonstr_U : System.Windows.Forms.Form, IDockableForm
	{
		/// <summary>
		/// Leaves the controls at their designer values; the host fills them by calling DoPage
		/// through IDockableForm.
		/// </summary>
		public frmPropsKonstr_U(GarbeLor.Schody2D myData)
		{
			// InitializeComponent must run first, because DoPage and every handler use the
			// controls it creates.
			InitializeComponent();
			this.data = myData;

			// Taken right after InitializeComponent, so GetDefaultSize returns the designer size,
			// not any size the form gets later.
			this.myDefaultSize = this.Size;
		}

		#region Fields

		GarbeLor.Schody2D data;
		/// <summary>
		/// SetData passes new data to each form in this list, so every entry must implement
		/// IDockableForm or the cast fails inside the swallowed try.
		/// </summary>
		List<Form> liDockedForms = new List<Form>();
		List<System.Drawing.Size > liDockedFormsDefSizes = new List<Size>();
		private Size myDefaultSize;
		private enTypSchodow typSchodowBackup = enTypSchodow.U_Zabiegowe;
		private enKierunekBiegu kierunekBieguBackup = enKierunekBiegu.Lewoskretne;
		decimal BackupValue = 0;

		private System.ComponentModel.IContainer components;
		private meldeFen.dkLabelWithLine lblLineInfo;
		internal System.Windows.Forms.CheckBox chkJednSzerDodatkowa_Spocznik;
		internal System.Windows.Forms.Label lblDusza;
		internal System.Windows.Forms.Label Label25;
		private System.Windows.Forms.NumericUpDown numSzerokoscSpocznika;
		private System.Windows.Forms.NumericUpDown numDusza;
		private System.Windows.Forms.NumericUpDown numStopnieZaSpocz;
		private System.Windows.Forms.NumericUpDown numSzerDodZaSpocz;
		private System.Windows.Forms.NumericUpDown numSzerDodPrzedSpocz;
		private System.Windows.Forms.NumericUpDown numStopniePrzedSpocz;
		private System.Windows.Forms.Panel panStopnie;
		private System.Windows.Forms.PictureBox picStopniePrzedSpocz;
		private System.Windows.Forms.PictureBox picStopnieZaSpocz;
		internal System.Windows.Forms.RadioButton radStopnieZaZabiegiem;
		private System.Windows.Forms.Label lblStopniePowyzej_Spocznik;
		private System.Windows.Forms.Label lblStopniePonizej_Spocznik;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel panel1;
		internal System.Windows.Forms.Label label6;
		internal System.Windows.Forms.Label label5;
		internal System.Windows.Forms.Label lblRys_Sa;
		internal System.Windows.Forms.Label lblRys_Sb;
		private System.Windows.Forms.PictureBox picSpocznik;
		private System.Windows.Forms.Label lblSzerDodPrzed_Spocznik;
		private System.Windows.Forms.Label lblSzerDodZa_Spocznik;
		internal System.Windows.Forms.Label label3;
		internal System.Windows.Forms.Label lblRys_L;
		internal System.Windows.Forms.Label lblRys_D;
		internal System.Windows.Forms.ImageList imgListSpocznik;
		internal System.Windows.Forms.Label label4;
		internal System.Windows.Forms.Label label2;
		internal System.Windows.Forms.ImageList imgListStopnieLewo;
		internal System.Windows.Forms.ImageList imgListStopniePrawo;

		private void frmPropsKonstr_U_Load(object sender, System.EventArgs e)
		{

		}

		/// <summary>
		/// Copies the model into the controls. The ValueChanged handlers return early when their
		/// control lacks focus, so these assignments do not write back to the model. Each value
		/// must fit the control's range (0 to 1000000), or setting Value throws.
		/// </summary>
		void DoPage()
		{
			numSzerokoscSpocznika.Value = (decimal)((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).Szerokosc;

			numDusza.Value = (decimal)((SP_Data.Schody_U)this.data).Dusza;

			// Step counts are ints and widen to decimal without a cast; the step handlers keep
			// their sum equal to Biegi[0].LiczbaStopni.
			numStopniePrzedSpocz.Value = ((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).LiczbaStopniPrzed;
			numStopnieZaSpocz.Value = ((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).LiczbaStopniZa;

			numSzerDodZaSpocz.Value = (decimal)((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).SzerDodatkowaZa;
			numSzerDodPrzedSpocz.Value = (decimal)((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).SzerDodatkowaPrzed;
			// Setting Checked in code does not raise Click, so chkJednSzerDod_Spocznik_U_Click
			// does not run here.
			chkJednSzerDodatkowa_Spocznik.Checked = ((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).JednakowaSzerDodatkowa;
//Kolory rysunków
lblRys_L.BackColor = Color.FromArgb(255, 204, 153);
// These labels are Transparent in the designer; every DoPage gives them this solid fill instead.
lblRys_D.BackColor = Color.FromArgb(255, 204, 153);
lblRys_Sa.BackColor = Color.FromArgb(255, 204, 153);
lblRys_Sb.BackColor = Color.FromArgb(255, 204, 153);
			// Any other direction keeps the images and label positions from the last call or the
			// designer.
			switch (this.data.KierunekBiegu)
			{

				// The direction picks both flight images and the landing image, and places the
				// letter labels over the landing picture.
				case enKierunekBiegu.Prawoskretne:

					// In both image lists index 0 is the flight before the landing and index 1 the
					// flight after it.
					picStopniePrzedSpocz.Image = imgListStopniePrawo.Images[0];
					picStopnieZaSpocz.Image = imgListStopniePrawo.Images[1];

					// Right-turning uses landing image 0, left-turning image 1.
					picSpocznik.Image = this.imgListSpocznik.Images[0];
// L and Sa/Sb swap sides with the mirrored landing picture; D stays at the same place in both
// cases.
lblRys_L.Location = new Point(81,29);
lblRys_D.Location = new Point(122,29);
lblRys_Sa.Location = new Point(73,65);
lblRys_Sb.Location = new Point(162,65);

					break;

				case enKierunekBiegu.Lewoskretne:

					picStopniePrzedSpocz.Image = imgListStopnieLewo.Images[0];
					picStopnieZaSpocz.Image = imgListStopnieLewo.Images[1];

					picSpocznik.Image = this.imgListSpocznik.Images[1];
// Left-turning mirrors the picture, so L and Sa move to x 162 and Sb to x 73.
lblRys_L.Location = new Point(162,29);
lblRys_D.Location = new Point(122,29);
lblRys_Sa.Location = new Point(162,65);
lblRys_Sb.Location = new Point(73,65);

					break;
			}
		}

		/// <summary>
		/// Returns the size taken in the constructor, before any docking or resizing.
		/// </summary>
		public Size GetDefaultSize()
		{
			return myDefaultSize;
		}

		public string GetDefaultName()
		{
			return this.Text;
		}
		/// <summary>
		/// Explicit implementation, so the host's refresh call reaches the private DoPage.
		/// </summary>
		void IDockableForm.DoPage()
		{
			DoPage();
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised after each handler writes a value into data, and after the checkbox click.
		/// </summary>
		public event System.EventHandler Changed;

		#endregion

		public GarbeLor.Schody2D GetData()
		{
			return this.data;
		}

		/// <summary>
		/// Only swaps the reference and forwards it; the controls keep showing the old model until
		/// DoPage is called again.
		/// </summary>
		public void SetData(GarbeLor.Schody2D value)
		{
			// Stored before forwarding, so this form and its docked forms end up on the same
			// model.
			this.data = value;
			// An exception from one docked form is swallowed so the rest still receive the new
			// data.
			foreach (Form frm in liDockedForms)
			{
				try
				{
					((IDockableForm)frm).SetData(value);
				}
				catch
				{}
			}

		}
		#region Events Raising

		/// <summary>
		/// When nobody has subscribed, Changed is null and nothing is raised; listeners get this
		/// form as sender.
		/// </summary>
		protected virtual void OnChanged(EventArgs e)
		{
			if (this.Changed != null)
				this.Changed(this, e);
		}

		#endregion

		#region Events Handling

		/// <summary>
		/// Runs when focus leaves the box and also from ValueChanged while focused, so one edit can
		/// write the model and raise Changed more than once.
		/// </summary>
		private void numSzerSpocznika_U_Validated(object sender, System.EventArgs e)
		{
			((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).Szerokosc = (float)numSzerokoscSpocznika.Value;
			// Only a change of landing width calls this before notifying listeners.
			this.data.AktualizujPorecze();

			// Listeners hear of the change only after the rails have been updated.
			OnChanged(e);
		}

		private void numSzerSpocznika_U_ValueChanged(object sender, System.EventArgs e)
		{
			// ValueChanged also fires on programmatic sets such as DoPage. Only a focused,
			// user-driven change goes to the model right away; Validated handles the rest when
			// focus leaves.
			if (!this.numSzerokoscSpocznika.Focused)
				return;
			// Calls the Validated handler directly, so both paths share one write-and-notify body.
			this.numSzerSpocznika_U_Validated(sender, e);
		}

		/// <summary>
		/// Dusza lives on Schody_U, not on Schody2D, hence the cast to that type.
		/// </summary>
		private void numDusza_U_Validated(object sender, System.EventArgs e)
		{
			((SP_Data.Schody_U)this.data).Dusza = (float)numDusza.Value;

			OnChanged(e);
		}

		private void numDusza_U_ValueChanged(object sender, System.EventArgs e)
		{
			if (!this.numDusza.Focused)
				return;
			this.numDusza_U_Validated(sender, e);
		}

		// Spocznik stopnienie powyżej spocznika i razem

		private void numStopnieZaSpocz_U_Validated_v1(object sender, System.EventArgs e)
		{
			int liczbaStopni = ((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).LiczbaStopniPrzed + ((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).LiczbaStopniZa;

			if ((int)numStopnieZaSpocz.Value <= liczbaStopni - 1 && (int)numStopnieZaSpocz.Value >= 1)
			{
				((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).LiczbaStopniZa = (int)numStopnieZaSpocz.Value;
				((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).LiczbaStopniPrzed = liczbaStopni - ((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).LiczbaStopniZa;
				BackupValue = this.numStopnieZaSpocz.Value;
			}
			else
			{
				numStopnieZaSpocz.Value = BackupValue;
			}	
	
			OnChanged(e);
		}

		/// <summary>
		/// Sets the steps after the landing, clamped to 1..total-1, and gives the rest to the
		/// flight before, so the two always add up to Biegi[0].LiczbaStopni. Example with 16 steps:
		/// 20 gives 15 after and 1 before; 0 gives 1 after and 15 before.
		/// </summary>
		private void numStopnieZaSpocz_U_Validated(object sender, System.EventArgs e)
		{
			// The total comes from the first flight, not from the landing's current split, so both
			// counts are recomputed to match it.
			int biegLiczbaStopni = ((GarbeLor.Bieg2D)this.data.Biegi[0]).LiczbaStopni;
			GarbeLor.Spocznik2D spoczn = (GarbeLor.Spocznik2D)this.data.Spoczniki[0];
			int liczbaStopniZa = (int)numStopnieZaSpocz.Value;
			// A typed 0 becomes 1, so at least one step stays after the landing whenever the total
			// allows it.
			liczbaStopniZa = liczbaStopniZa > 0 ? liczbaStopniZa : 1;
			// With a total below 2 the upper bound wins, e.g. total 1 gives 0 after and 1 before.
			liczbaStopniZa = liczbaStopniZa < biegLiczbaStopni - 1 ? liczbaStopniZa : biegLiczbaStopni - 1;

			// The box is not set back to the clamped value; it keeps the typed number until DoPage
			// runs.
			spoczn.LiczbaStopniZa = liczbaStopniZa;
			// Before is derived from the clamped after, so the sum equals the total even when the
			// clamp hits a bound.
			spoczn.LiczbaStopniPrzed = biegLiczbaStopni - spoczn.LiczbaStopniZa;

			OnChanged(e);
		}

		/// <summary>
		/// As with the other boxes, arrow clicks in the focused box apply at once.
		/// </summary>
		private void numStopnieZaSpocz_U_ValueChanged(object sender, System.EventArgs e)
		{
			if (!this.numStopnieZaSpocz.Focused)
				return;
			this.numStopnieZaSpocz_U_Validated(sender, e);
		}

		//  stopnie tylko poniżej spocznika

		private void numStopniePrzedSpocz_U_Validated_v1(object sender, System.EventArgs e)
		{
			int liczbaStopni = ((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).LiczbaStopniPrzed + ((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).LiczbaStopniZa;

			if ((int)numStopniePrzedSpocz.Value <= liczbaStopni - 1 && (int)numStopniePrzedSpocz.Value >= 1)
			{
				((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).LiczbaStopniPrzed = (int)numStopniePrzedSpocz.Value;
				((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).LiczbaStopniZa = liczbaStopni - ((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).LiczbaStopniPrzed;
				BackupValue = this.numStopniePrzedSpocz.Value;
			}
			else
			{
				numStopniePrzedSpocz.Value = BackupValue;
			}	

			OnChanged(e);
		}

		/// <summary>
		/// Mirror of the after-landing handler: before is clamped to 1..total-1 and after gets the
		/// rest.
		/// </summary>
		private void numStopniePrzedSpocz_U_Validated(object sender, System.EventArgs e)
		{
			int biegLiczbaStopni = ((GarbeLor.Bieg2D)this.data.Biegi[0]).LiczbaStopni;
			GarbeLor.Spocznik2D spoczn = (GarbeLor.Spocznik2D)this.data.Spoczniki[0];
			int liczbaStopniPrzed = (int)numStopniePrzedSpocz.Value;
			liczbaStopniPrzed = liczbaStopniPrzed > 0 ? liczbaStopniPrzed : 1;
			// Example with 12 steps: typing 12 gives 11 before and 1 after; typing 5 gives 5
			// before and 7 after.
			liczbaStopniPrzed = liczbaStopniPrzed < biegLiczbaStopni - 1 ? liczbaStopniPrzed : biegLiczbaStopni - 1;

			spoczn.LiczbaStopniPrzed = liczbaStopniPrzed;
			spoczn.LiczbaStopniZa = biegLiczbaStopni - spoczn.LiczbaStopniPrzed;

			OnChanged(e);
		}

		private void numStopniePrzedSpocz_U_ValueChanged(object sender, System.EventArgs e)
		{
			if (!this.numStopniePrzedSpocz.Focused)
				return;
			this.numStopniePrzedSpocz_U_Validated(sender, e);
		}

		private void numSzerDodPrzedSpocz_U_Validated(object sender, System.EventArgs e)
		{
			((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).SzerDodatkowaPrzed = (float)numSzerDodPrzedSpocz.Value;
			// With equal widths on, the other side follows this value in the model only; the other
			// control is not refreshed here.
			if (((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).JednakowaSzerDodatkowa == true)
				((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).SzerDodatkowaZa = ((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).SzerDodatkowaPrzed;

			OnChanged(e);
		}

		private void numSzerDodPrzedSpocz_U_ValueChanged(object sender, System.EventArgs e)
		{
			if (!this.numSzerDodPrzedSpocz.Focused)
				return;
			this.numSzerDodPrzedSpocz_U_Validated(sender, e);
		}

		/// <summary>
		/// Mirror of the before-width handler: the after value is stored, and with equal widths on
		/// it is also copied to the before width in the model only.
		/// </summary>
		private void numSzerDodZaSpocz_U_Validated(object sender, System.EventArgs e)
		{
			((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).SzerDodatkowaZa = (float)numSzerDodZaSpocz.Value;
			if (((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).JednakowaSzerDodatkowa == true)
				((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).SzerDodatkowaPrzed = ((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).SzerDodatkowaZa;

			OnChanged(e);
		}

		private void numSzerDodZaSpocz_U_ValueChanged(object sender, System.EventArgs e)
		{
			if (!this.numSzerDodZaSpocz.Focused)
				return;
			this.numSzerDodZaSpocz_U_Validated(sender, e);
		}

		private void chkJednSzerDod_Spocznik_U_Click(object sender, System.EventArgs e)
		{
			// Click fires after the box has toggled, so Checked is already the new state. Turning
			// it on copies the before width over the after width; turning it off keeps both
			// values.
			if (this.chkJednSzerDodatkowa_Spocznik.Checked == true)
			{
				((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).JednakowaSzerDodatkowa = true;
				((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).SzerDodatkowaZa = ((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).SzerDodatkowaPrzed;
			}
			else
				((GarbeLor.Spocznik2D)this.data.Spoczniki[0]).JednakowaSzerDodatkowa = false;

			// Raised for both states, even though turning equal widths off changes no width.
			OnChanged(e);
		}

		#endregion
		/// <summary>
		///	Zasoby związane z czyszczeniem.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components holds the three image lists, which were created inside it, so disposing
			// it releases their images.
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPropsKonstr_U));
			this.lblLineInfo = new meldeFen.dkLabelWithLine();
			this.chkJednSzerDodatkowa_Spocznik = new System.Windows.Forms.CheckBox();
			this.lblDusza = new System.Windows.Forms.Label();
			this.Label25 = new System.Windows.Forms.Label();
			this.numSzerokoscSpocznika = new System.Windows.Forms.NumericUpDown();
			this.numDusza = new System.Windows.Forms.NumericUpDown();
			this.numStopnieZaSpocz = new System.Windows.Forms.NumericUpDown();
			this.numSzerDodZaSpocz = new System.Windows.Forms.NumericUpDown();
			this.numSzerDodPrzedSpocz = new System.Windows.Forms.NumericUpDown();
			this.numStopniePrzedSpocz = new System.Windows.Forms.NumericUpDown();
			this.panStopnie = new System.Windows.Forms.Panel();
			this.picStopniePrzedSpocz = new System.Windows.Forms.PictureBox();
			this.picStopnieZaSpocz = new System.Windows.Forms.PictureBox();
			this.radStopnieZaZabiegiem = new System.Windows.Forms.RadioButton();
			this.lblStopniePowyzej_Spocznik = new System.Windows.Forms.Label();
			this.lblStopniePonizej_Spocznik = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.panel1 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblRys_Sa = new System.Windows.Forms.Label();
			this.lblRys_Sb = new System.Windows.Forms.Label();
			this.picSpocznik = new System.Windows.Forms.PictureBox();
			this.lblSzerDodPrzed_Spocznik = new System.Windows.Forms.Label();
			this.lblSzerDodZa_Spocznik = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.imgListSpocznik = new System.Windows.Forms.ImageList(this.components);
			this.lblRys_D = new System.Windows.Forms.Label();
			this.lblRys_L = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.imgListStopnieLewo = new System.Windows.Forms.ImageList(this.components);
			this.imgListStopniePrawo = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.numSzerokoscSpocznika)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numDusza)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStopnieZaSpocz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSzerDodZaSpocz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSzerDodPrzedSpocz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStopniePrzedSpocz)).BeginInit();
			this.panStopnie.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picStopniePrzedSpocz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picStopnieZaSpocz)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSpocznik)).BeginInit();
			this.SuspendLayout();
			// 
			// lblLineInfo
			// 
			this.lblLineInfo.Bevel = true;
			this.lblLineInfo.BevelColor = System.Drawing.Color.White;
			this.lblLineInfo.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblLineInfo.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.lblLineInfo.LineColor = System.Drawing.Color.DarkGray;
			this.lblLineInfo.Location = new System.Drawing.Point(12, 405);
			this.lblLineInfo.Name = "lblLineInfo";
			this.lblLineInfo.Size = new System.Drawing.Size(247, 18);
			this.lblLineInfo.TabIndex = 91;
			this.lblLineInfo.Text = "Opcje";
			this.lblLineInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLineInfo.Visible = false;
			// 
			// chkJednSzerDodatkowa_Spocznik
			// 
			this.chkJednSzerDodatkowa_Spocznik.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkJednSzerDodatkowa_Spocznik.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.chkJednSzerDodatkowa_Spocznik.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkJednSzerDodatkowa_Spocznik.Location = new System.Drawing.Point(22, 425);
			this.chkJednSzerDodatkowa_Spocznik.Name = "chkJednSzerDodatkowa_Spocznik";
			this.chkJednSzerDodatkowa_Spocznik.Size = new System.Drawing.Size(237, 17);
			this.chkJednSzerDodatkowa_Spocznik.TabIndex = 107;
			this.chkJednSzerDodatkowa_Spocznik.Text = "Jednakowa szerokość przed / za spocznikiem";
			this.chkJednSzerDodatkowa_Spocznik.Visible = false;
			this.chkJednSzerDodatkowa_Spocznik.Click += new System.EventHandler(this.chkJednSzerDod_Spocznik_U_Click);
			// 
			// lblDusza
			// 
			this.lblDusza.AutoSize = true;
			this.lblDusza.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblDusza.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblDusza.Location = new System.Drawing.Point(9, 150);
			this.lblDusza.Name = "lblDusza";
			this.lblDusza.Size = new System.Drawing.Size(134, 13);
			this.lblDusza.TabIndex = 103;
			this.lblDusza.Text = "Prześwit między biegami:";
			this.lblDusza.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// Label25
			// 
			this.Label25.AutoSize = true;
			this.Label25.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.Label25.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.Label25.Location = new System.Drawing.Point(9, 122);
			this.Label25.Name = "Label25";
			this.Label25.Size = new System.Drawing.Size(115, 13);
			this.Label25.TabIndex = 102;
			this.Label25.Text = "Szerokość spocznika:";
			this.Label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numSzerokoscSpocznika
			// 
			this.numSzerokoscSpocznika.DecimalPlaces = 1;
			this.numSzerokoscSpocznika.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.numSzerokoscSpocznika.Location = new System.Drawing.Point(185, 120);
			this.numSzerokoscSpocznika.Maximum = new decimal(new int[] {
																		   1000000,
																		   0,
																		   0,
																		   0});
			this.numSzerokoscSpocznika.Name = "numSzerokoscSpocznika";
			this.numSzerokoscSpocznika.Size = new System.Drawing.Size(74, 22);
			this.numSzerokoscSpocznika.TabIndex = 0;
			this.numSzerokoscSpocznika.ValueChanged += new System.EventHandler(this.numSzerSpocznika_U_ValueChanged);
			this.numSzerokoscSpocznika.Validated += new System.EventHandler(this.numSzerSpocznika_U_Validated);
			// 
			// numDusza
			// 
			this.numDusza.DecimalPlaces = 1;
			this.numDusza.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.numDusza.Location = new System.Drawing.Point(185, 148);
			this.numDusza.Maximum = new decimal(new int[] {
															  1000000,
															  0,
															  0,
															  0});
			this.numDusza.Name = "numDusza";
			this.numDusza.Size = new System.Drawing.Size(74, 22);
			this.numDusza.TabIndex = 1;
			this.numDusza.ValueChanged += new System.EventHandler(this.numDusza_U_ValueChanged);
			this.numDusza.Validated += new System.EventHandler(this.numDusza_U_Validated);
			// 
			// numStopnieZaSpocz
			// 
			this.numStopnieZaSpocz.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.numStopnieZaSpocz.Location = new System.Drawing.Point(89, 59);
			this.numStopnieZaSpocz.Maximum = new decimal(new int[] {
																	   1000000,
																	   0,
																	   0,
																	   0});
			this.numStopnieZaSpocz.Name = "numStopnieZaSpocz";
			this.numStopnieZaSpocz.Size = new System.Drawing.Size(75, 22);
			this.numStopnieZaSpocz.TabIndex = 3;
			this.numStopnieZaSpocz.ValueChanged += new System.EventHandler(this.numStopnieZaSpocz_U_ValueChanged);
			this.numStopnieZaSpocz.Validated += new System.EventHandler(this.numStopnieZaSpocz_U_Validated);
			// 
			// numSzerDodZaSpocz
			// 
			this.numSzerDodZaSpocz.DecimalPlaces = 1;
			this.numSzerDodZaSpocz.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.numSzerDodZaSpocz.Location = new System.Drawing.Point(185, 204);
			this.numSzerDodZaSpocz.Maximum = new decimal(new int[] {
																	   1000000,
																	   0,
																	   0,
																	   0});
			this.numSzerDodZaSpocz.Name = "numSzerDodZaSpocz";
			this.numSzerDodZaSpocz.Size = new System.Drawing.Size(74, 22);
			this.numSzerDodZaSpocz.TabIndex = 5;
			this.numSzerDodZaSpocz.ValueChanged += new System.EventHandler(this.numSzerDodZaSpocz_U_ValueChanged);
			this.numSzerDodZaSpocz.Validated += new System.EventHandler(this.numSzerDodZaSpocz_U_Validated);
			// 
			// numSzerDodPrzedSpocz
			// 
			this.numSzerDodPrzedSpocz.DecimalPlaces = 1;
			this.numSzerDodPrzedSpocz.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.numSzerDodPrzedSpocz.Location = new System.Drawing.Point(185, 176);
			this.numSzerDodPrzedSpocz.Maximum = new decimal(new int[] {
																		  1000000,
																		  0,
																		  0,
																		  0});
			this.numSzerDodPrzedSpocz.Name = "numSzerDodPrzedSpocz";
			this.numSzerDodPrzedSpocz.Size = new System.Drawing.Size(74, 22);
			this.numSzerDodPrzedSpocz.TabIndex = 4;
			this.numSzerDodPrzedSpocz.ValueChanged += new System.EventHandler(this.numSzerDodPrzedSpocz_U_ValueChanged);
			this.numSzerDodPrzedSpocz.Validated += new System.EventHandler(this.numSzerDodPrzedSpocz_U_Validated);
			// 
			// numStopniePrzedSpocz
			// 
			this.numStopniePrzedSpocz.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.numStopniePrzedSpocz.Location = new System.Drawing.Point(89, 15);
			this.numStopniePrzedSpocz.Maximum = new decimal(new int[] {
																		  1000000,
																		  0,
																		  0,
																		  0});
			this.numStopniePrzedSpocz.Name = "numStopniePrzedSpocz";
			this.numStopniePrzedSpocz.Size = new System.Drawing.Size(75, 22);
			this.numStopniePrzedSpocz.TabIndex = 2;
			this.numStopniePrzedSpocz.ValueChanged += new System.EventHandler(this.numStopniePrzedSpocz_U_ValueChanged);
			this.numStopniePrzedSpocz.Validated += new System.EventHandler(this.numStopniePrzedSpocz_U_Validated);
			// 
			// panStopnie
			// 
			this.panStopnie.Controls.Add(this.picStopniePrzedSpocz);
			this.panStopnie.Controls.Add(this.picStopnieZaSpocz);
			this.panStopnie.Controls.Add(this.radStopnieZaZabiegiem);
			this.panStopnie.Controls.Add(this.lblStopniePowyzej_Spocznik);
			this.panStopnie.Controls.Add(this.lblStopniePonizej_Spocznik);
			this.panStopnie.Controls.Add(this.numStopniePrzedSpocz);
			this.panStopnie.Controls.Add(this.numStopnieZaSpocz);
			this.panStopnie.Location = new System.Drawing.Point(12, 33);
			this.panStopnie.Name = "panStopnie";
			this.panStopnie.Size = new System.Drawing.Size(260, 92);
			this.panStopnie.TabIndex = 115;
			// 
			// picStopniePrzedSpocz
			// 
			this.picStopniePrzedSpocz.Image = ((System.Drawing.Image)(resources.GetObject("picStopniePrzedSpocz.Image")));
			this.picStopniePrzedSpocz.Location = new System.Drawing.Point(34, 3);
			this.picStopniePrzedSpocz.Name = "picStopniePrzedSpocz";
			this.picStopniePrzedSpocz.Size = new System.Drawing.Size(48, 38);
			this.picStopniePrzedSpocz.TabIndex = 109;
			this.picStopniePrzedSpocz.TabStop = false;
			// 
			// picStopnieZaSpocz
			// 
			this.picStopnieZaSpocz.Image = ((System.Drawing.Image)(resources.GetObject("picStopnieZaSpocz.Image")));
			this.picStopnieZaSpocz.Location = new System.Drawing.Point(34, 47);
			this.picStopnieZaSpocz.Name = "picStopnieZaSpocz";
			this.picStopnieZaSpocz.Size = new System.Drawing.Size(48, 38);
			this.picStopnieZaSpocz.TabIndex = 110;
			this.picStopnieZaSpocz.TabStop = false;
			// 
			// radStopnieZaZabiegiem
			// 
			this.radStopnieZaZabiegiem.Appearance = System.Windows.Forms.Appearance.Button;
			this.radStopnieZaZabiegiem.FlatAppearance.BorderSize = 0;
			this.radStopnieZaZabiegiem.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
			this.radStopnieZaZabiegiem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radStopnieZaZabiegiem.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.radStopnieZaZabiegiem.ImageIndex = 1;
			this.radStopnieZaZabiegiem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radStopnieZaZabiegiem.Location = new System.Drawing.Point(169, 103);
			this.radStopnieZaZabiegiem.Name = "radStopnieZaZabiegiem";
			this.radStopnieZaZabiegiem.Size = new System.Drawing.Size(22, 22);
			this.radStopnieZaZabiegiem.TabIndex = 93;
			// 
			// lblStopniePowyzej_Spocznik
			// 
			this.lblStopniePowyzej_Spocznik.AutoSize = true;
			this.lblStopniePowyzej_Spocznik.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblStopniePowyzej_Spocznik.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStopniePowyzej_Spocznik.Location = new System.Drawing.Point(86, 43);
			this.lblStopniePowyzej_Spocznik.Name = "lblStopniePowyzej_Spocznik";
			this.lblStopniePowyzej_Spocznik.Size = new System.Drawing.Size(84, 13);
			this.lblStopniePowyzej_Spocznik.TabIndex = 82;
			this.lblStopniePowyzej_Spocznik.Text = "za spocznikiem";
			this.lblStopniePowyzej_Spocznik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblStopniePonizej_Spocznik
			// 
			this.lblStopniePonizej_Spocznik.AutoSize = true;
			this.lblStopniePonizej_Spocznik.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblStopniePonizej_Spocznik.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStopniePonizej_Spocznik.Location = new System.Drawing.Point(86, -1);
			this.lblStopniePonizej_Spocznik.Name = "lblStopniePonizej_Spocznik";
			this.lblStopniePonizej_Spocznik.Size = new System.Drawing.Size(102, 13);
			this.lblStopniePonizej_Spocznik.TabIndex = 77;
			this.lblStopniePonizej_Spocznik.Text = "przed spocznikiem";
			this.lblStopniePonizej_Spocznik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(247, 17);
			this.label1.TabIndex = 114;
			this.label1.Text = "Liczba stopni:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label4);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.lblRys_L);
			this.panel1.Controls.Add(this.lblRys_D);
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.lblRys_Sa);
			this.panel1.Controls.Add(this.lblRys_Sb);
			this.panel1.Controls.Add(this.Label25);
			this.panel1.Controls.Add(this.numSzerDodPrzedSpocz);
			this.panel1.Controls.Add(this.numSzerDodZaSpocz);
			this.panel1.Controls.Add(this.lblDusza);
			this.panel1.Controls.Add(this.picSpocznik);
			this.panel1.Controls.Add(this.lblSzerDodPrzed_Spocznik);
			this.panel1.Controls.Add(this.numSzerokoscSpocznika);
			this.panel1.Controls.Add(this.lblSzerDodZa_Spocznik);
			this.panel1.Controls.Add(this.numDusza);
			this.panel1.Location = new System.Drawing.Point(12, 150);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(259, 238);
			this.panel1.TabIndex = 182;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label6.Location = new System.Drawing.Point(152, 177);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(28, 15);
			this.label6.TabIndex = 177;
			this.label6.Text = "Sa :";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label5.Location = new System.Drawing.Point(152, 205);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(28, 15);
			this.label5.TabIndex = 176;
			this.label5.Text = "Sb :";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblRys_Sa
			// 
			this.lblRys_Sa.AutoSize = true;
			this.lblRys_Sa.BackColor = System.Drawing.Color.Transparent;
			this.lblRys_Sa.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblRys_Sa.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblRys_Sa.Location = new System.Drawing.Point(73, 65);
			this.lblRys_Sa.Name = "lblRys_Sa";
			this.lblRys_Sa.Size = new System.Drawing.Size(22, 15);
			this.lblRys_Sa.TabIndex = 175;
			this.lblRys_Sa.Text = "Sa";
			this.lblRys_Sa.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblRys_Sb
			// 
			this.lblRys_Sb.AutoSize = true;
			this.lblRys_Sb.BackColor = System.Drawing.Color.Transparent;
			this.lblRys_Sb.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblRys_Sb.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblRys_Sb.Location = new System.Drawing.Point(162, 65);
			this.lblRys_Sb.Name = "lblRys_Sb";
			this.lblRys_Sb.Size = new System.Drawing.Size(22, 15);
			this.lblRys_Sb.TabIndex = 174;
			this.lblRys_Sb.Text = "Sb";
			this.lblRys_Sb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// picSpocznik
			// 
			this.picSpocznik.Image = ((System.Drawing.Image)(resources.GetObject("picSpocznik.Image")));
			this.picSpocznik.Location = new System.Drawing.Point(61, 6);
			this.picSpocznik.Name = "picSpocznik";
			this.picSpocznik.Size = new System.Drawing.Size(136, 97);
			this.picSpocznik.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picSpocznik.TabIndex = 114;
			this.picSpocznik.TabStop = false;
			// 
			// lblSzerDodPrzed_Spocznik
			// 
			this.lblSzerDodPrzed_Spocznik.AutoSize = true;
			this.lblSzerDodPrzed_Spocznik.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblSzerDodPrzed_Spocznik.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSzerDodPrzed_Spocznik.Location = new System.Drawing.Point(9, 178);
			this.lblSzerDodPrzed_Spocznik.Name = "lblSzerDodPrzed_Spocznik";
			this.lblSzerDodPrzed_Spocznik.Size = new System.Drawing.Size(129, 13);
			this.lblSzerDodPrzed_Spocznik.TabIndex = 79;
			this.lblSzerDodPrzed_Spocznik.Text = "Szer. przed spocznikiem";
			this.lblSzerDodPrzed_Spocznik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSzerDodZa_Spocznik
			// 
			this.lblSzerDodZa_Spocznik.AutoSize = true;
			this.lblSzerDodZa_Spocznik.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblSzerDodZa_Spocznik.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSzerDodZa_Spocznik.Location = new System.Drawing.Point(9, 206);
			this.lblSzerDodZa_Spocznik.Name = "lblSzerDodZa_Spocznik";
			this.lblSzerDodZa_Spocznik.Size = new System.Drawing.Size(111, 13);
			this.lblSzerDodZa_Spocznik.TabIndex = 80;
			this.lblSzerDodZa_Spocznik.Text = "Szer. za spocznikiem";
			this.lblSzerDodZa_Spocznik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(11, 128);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(247, 17);
			this.label3.TabIndex = 181;
			this.label3.Text = "Spocznik:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// imgListSpocznik
			// 
			this.imgListSpocznik.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListSpocznik.ImageStream")));
			this.imgListSpocznik.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListSpocznik.Images.SetKeyName(0, "Spocznik_P01.png");
			this.imgListSpocznik.Images.SetKeyName(1, "Spocznik_L01.PNG");
			// 
			// lblRys_D
			// 
			this.lblRys_D.AutoSize = true;
			this.lblRys_D.BackColor = System.Drawing.Color.Transparent;
			this.lblRys_D.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblRys_D.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblRys_D.Location = new System.Drawing.Point(122, 29);
			this.lblRys_D.Name = "lblRys_D";
			this.lblRys_D.Size = new System.Drawing.Size(15, 15);
			this.lblRys_D.TabIndex = 178;
			this.lblRys_D.Text = "D";
			this.lblRys_D.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblRys_L
			// 
			this.lblRys_L.AutoSize = true;
			this.lblRys_L.BackColor = System.Drawing.Color.Transparent;
			this.lblRys_L.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lblRys_L.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblRys_L.Location = new System.Drawing.Point(81, 29);
			this.lblRys_L.Name = "lblRys_L";
			this.lblRys_L.Size = new System.Drawing.Size(14, 15);
			this.lblRys_L.TabIndex = 179;
			this.lblRys_L.Text = "L";
			this.lblRys_L.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(160, 121);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(20, 15);
			this.label2.TabIndex = 180;
			this.label2.Text = "L :";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point(159, 149);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(21, 15);
			this.label4.TabIndex = 181;
			this.label4.Text = "D :";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// imgListStopnieLewo
			// 
			this.imgListStopnieLewo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListStopnieLewo.ImageStream")));
			this.imgListStopnieLewo.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListStopnieLewo.Images.SetKeyName(0, "ULspo_PrzedSpocz.PNG");
			this.imgListStopnieLewo.Images.SetKeyName(1, "ULspo_ZaSpocz.PNG");
			// 
			// imgListStopniePrawo
			// 
			this.imgListStopniePrawo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListStopniePrawo.ImageStream")));
			this.imgListStopniePrawo.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListStopniePrawo.Images.SetKeyName(0, "UPspo_PrzedSpocz.png");
			this.imgListStopniePrawo.Images.SetKeyName(1, "UPspo_ZaSpocz.PNG");
			// 
			// frmPropsKonstr_U
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(282, 398);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.panStopnie);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.chkJednSzerDodatkowa_Spocznik);
			this.Controls.Add(this.lblLineInfo);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmPropsKonstr_U";
			this.Text = "Parametry - Typ U";
			this.Load += new System.EventHandler(this.frmPropsKonstr_U_Load);
			((System.ComponentModel.ISupportInitialize)(this.numSzerokoscSpocznika)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numDusza)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStopnieZaSpocz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSzerDodZaSpocz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSzerDodPrzedSpocz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStopniePrzedSpocz)).EndInit();
			this.panStopnie.ResumeLayout(false);
			this.panStopnie.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picStopniePrzedSpocz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picStopnieZaSpocz)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picSpocznik)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
