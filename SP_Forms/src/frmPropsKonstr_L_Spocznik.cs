/*
 * Edits the first landing of the shared Schody2D and lets the host react to each edit. DoPage
 * copies that landing's before/after step counts, extra widths and equal-width flag into the
 * controls, and picks pictures for the run direction. The ValueChanged handlers act only for
 * focused controls, and each forwards to its Validated handler, which writes into the landing and
 * raises Changed through OnChanged. Step counts are clamped and split against the first flight's
 * step total. DoPage needs data set and at least one landing and one flight present.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using GarbeLor;
using dkWinControlsLib;
using SP_Presentation;

namespace SP_Forms
{
	/// <summary>
	/// Docked property panel for the first landing of an L stair. It edits the shared Schody2D in
	/// place and raises Changed after each edit.
	/// </summary>
	public class frmPropsKonstr_L_Spocznik : System.Windows.Forms.Form, IDockableForm
	{
		private System.Windows.Forms.Label lblStopniePowyzej_Spocznik;
		private System.Windows.Forms.Label lblStopniePonizej_Spocznik;
		private System.Windows.Forms.Label lblSzerDodZa_Spocznik;
		private System.Windows.Forms.Label lblSzerDodPrzed_Spocznik;
		private System.Windows.Forms.NumericUpDown numStopnieZaSpocz;
		private System.Windows.Forms.NumericUpDown numStopniePrzedSpocz;
		private System.Windows.Forms.Label lblLiczbaStopniWbiegu;
		private System.Windows.Forms.Panel panStopnie;
		private System.Windows.Forms.PictureBox picStopniePrzedSpocz;
		private System.Windows.Forms.PictureBox picStopnieZaSpocz;
		internal System.Windows.Forms.RadioButton radStopnieZaZabiegiem;
		internal System.Windows.Forms.ImageList imgListStopnieLewo;
		internal System.Windows.Forms.ImageList imgListStopniePrawo;
		private System.Windows.Forms.Panel panel1;
		internal System.Windows.Forms.Label label6;
		internal System.Windows.Forms.Label label5;
		internal System.Windows.Forms.Label lblRys_Sa;
		internal System.Windows.Forms.Label lblRys_Sb;
		private System.Windows.Forms.PictureBox picSpocznik;
		internal System.Windows.Forms.Label label3;
		private System.Windows.Forms.NumericUpDown numSzerDodZaSpocz;
		private System.Windows.Forms.NumericUpDown numSzerDodPrzedSpocz;
		private System.Windows.Forms.CheckBox chkJednSzerDodatkowa_Spocznik;
		private meldeFen.dkLabelWithLine lblLineInfo;
		internal System.Windows.Forms.ImageList imgListSpocznik;
		private System.ComponentModel.IContainer components;
		
		ArrayList liDockedForms = new ArrayList() ; //przechowuje okna, podłączone do okna głównego
		ArrayList liDockedFormsDefSizes = new ArrayList() ; //przechowuje rozmiary podłączonych okien
		/// <summary>
		/// Shared, not copied: handlers write straight into it, and GetData hands back this same
		/// reference.
		/// </summary>
		GarbeLor.Schody2D data ;
		Size myDefaultSize ;
		string myDefaultName ;
		decimal BackupValue ;

		#region Konstruktory

		public frmPropsKonstr_L_Spocznik(GarbeLor.Schody2D myData)
		{
			// Creates the controls and wires their ValueChanged and Validated handlers, so no
			// control exists before this call.
			InitializeComponent();
			data = myData;
			// This is read after InitializeComponent, so it holds the designer size.
			myDefaultSize = this.Size;
		}

		#endregion

		#region Inne metody

		/// <summary>
		/// The components container owns the three image lists created with it, so disposing it
		/// releases them; base.Dispose handles the child controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		private void frmPropsKonstr_L_Spocznik_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Reads Spoczniki[0] five times, so an empty list throws and a non-Spocznik2D element
		/// fails the cast. Setting Value here fires ValueChanged, but the Focused checks stop those
		/// calls from writing back.
		/// </summary>
		private void DoPage()
		{
			// Assigning a value outside a control's Minimum (0) or Maximum throws, so the stored
			// counts and widths must lie in that range.
			this.numStopniePrzedSpocz.Value = ((Spocznik2D)this.data.Spoczniki[0]).LiczbaStopniPrzed;
			this.numStopnieZaSpocz.Value = ((Spocznik2D)this.data.Spoczniki[0]).LiczbaStopniZa;
			// The explicit float-to-decimal conversion throws OverflowException for NaN or
			// infinite widths.
			this.numSzerDodZaSpocz.Value =(decimal) ((Spocznik2D)this.data.Spoczniki[0]).SzerDodatkowaZa;
			this.numSzerDodPrzedSpocz.Value =(decimal) ((Spocznik2D)this.data.Spoczniki[0]).SzerDodatkowaPrzed;
			this.chkJednSzerDodatkowa_Spocznik.Checked = ((Spocznik2D)this.data.Spoczniki[0]).JednakowaSzerDodatkowa;

			// Both picture labels get the same fixed background on every call, replacing the
			// designer's Transparent.
			lblRys_Sa.BackColor = Color.FromArgb(255, 204, 153);
			lblRys_Sb.BackColor = Color.FromArgb(255, 204, 153);
			// Only Prawo and Lewo are handled. Any other direction keeps the previous pictures and
			// label positions.
			switch (data.KierunekBiegu)
			{
				case enKierunekBiegu.Prawoskretne :
					// Index 0 of each step list is the before picture and index 1 the after
					// picture, matching the key names set in InitializeComponent.
					picStopniePrzedSpocz.Image = imgListStopniePrawo.Images[0];
					picStopnieZaSpocz.Image = imgListStopniePrawo.Images[1];
					picSpocznik.Image = imgListSpocznik.Images[0];
					// The Sa and Sb positions are mirrored between the two directions so the
					// labels follow the mirrored picture.
					lblRys_Sa.Location = new Point(20,65);
					lblRys_Sb.Location = new Point(58,24);
					break;
				case enKierunekBiegu.Lewoskretne :
					picStopniePrzedSpocz.Image = imgListStopnieLewo.Images[0];
					picStopnieZaSpocz.Image = imgListStopnieLewo.Images[1];
					picSpocznik.Image = imgListSpocznik.Images[1];
					lblRys_Sa.Location = new Point(64,65);
					lblRys_Sb.Location = new Point(26,24);
					break;
			}
		}
		#endregion

		#region definicje IDockableForm

		/// <summary>
		/// Returns the designer size captured in the constructor, not the current size.
		/// </summary>
		public Size GetDefaultSize()
		{
			return myDefaultSize;
		}

		public string GetDefaultName()
		{
			return myDefaultName ;
		}

		/// <summary>
		/// The explicit interface member only forwards to the private DoPage, so both paths refresh
		/// the same way.
		/// </summary>
		void IDockableForm.DoPage()
		{
			this.DoPage ();
		}

		public event EventHandler Changed;

		/// <summary>
		/// Returns the live object, so edits already made by the handlers are visible to the caller
		/// without a separate save.
		/// </summary>
		public Schody2D GetData()
		{
			return data ;
		}

		/// <summary>
		/// The controls are not refreshed here, so DoPage has to run afterwards to show the new
		/// object.
		/// </summary>
		public void SetData(Schody2D value)
		{
			data = value;
			// Every docked form gets the same object. An exception from one is swallowed so the
			// rest are still updated.
			foreach(Form frm in liDockedForms)
			{
				try
				{
					((IDockableForm) frm).SetData(value);
				}
				catch{}
			}
		}

		protected virtual void OnChanged(EventArgs e) 
		{
			// With no handler attached there is nothing to notify.
			if(Changed!=null)
			{
				Changed(this, e);
			}
		}

		#endregion

		#region Obsługa przycisków i checkboxów

		/// <summary>
		/// This runs when focus leaves the control, and from ValueChanged while it is focused. It
		/// reads the total from the first flight and edits only the first landing.
		/// </summary>
		private void numStopnieZaSpocz_L_Validated(object sender, System.EventArgs e)
		{
			int liczbaStopni;
			// The total comes from the first flight, so the split below only ever divides that
			// flight's steps.
			liczbaStopni = ((Bieg2D)this.data.Biegi[0]).LiczbaStopni;
			Spocznik2D spo = (Spocznik2D)this.data.Spoczniki[0] ;
			// The control has no decimal places, so the int cast drops nothing. A typed 0 is
			// raised to 1 on the next line.
			int i_Value = (int)this.numStopnieZaSpocz.Value;
			i_Value = i_Value > 0 ? i_Value : 1 ; // min 1
			// The upper bound runs after the minimum, so when the first flight has only 1 step it
			// wins and stores 0 after the landing.
			i_Value = i_Value < liczbaStopni - 1 ? i_Value : liczbaStopni - 1; //nie więcej niż for udostępniający miejsce powyżej spocznika
			spo.LiczbaStopniZa = i_Value;
			// The other side always takes the rest, so both counts sum to the flight's total. For
			// example, with 12 steps and 15 typed, after becomes 11 and before becomes 1.
			spo.LiczbaStopniPrzed = liczbaStopni - spo.LiczbaStopniZa;
			// Validated also fires whenever focus leaves the control, so Changed is raised then
			// even if the value is unchanged.
			OnChanged(e);
		}

		private void numStopnieZaSpocz_L_ValueChanged(object sender, System.EventArgs e)
		{
			// Only user edits pass. Values set by DoPage would otherwise be written back to the
			// data and raise Changed.
			if(!this.numStopnieZaSpocz.Focused)
			{ return ; }

			this.numStopnieZaSpocz_L_Validated(sender, e);
		}

		/// <summary>
		/// Mirror of the after-landing handler with the roles swapped. For example, with 12 steps
		/// and 0 typed, before becomes 1 and after becomes 11.
		/// </summary>
		private void numStopniePrzedSpocz_L_Validated(object sender, System.EventArgs e)
		{
			int liczbaStopni;
			liczbaStopni = ((Bieg2D)this.data.Biegi[0]).LiczbaStopni;
			Spocznik2D spo = (Spocznik2D)this.data.Spoczniki[0] ;
			int i_Value = (int)this.numStopniePrzedSpocz.Value;
			i_Value = i_Value > 0 ? i_Value : 1 ; // min 1
			i_Value = i_Value < liczbaStopni - 1 ? i_Value : liczbaStopni - 1; //nie więcej niż for udostępniający miejsce powyżej spocznika
			// The clamp again allows at most the total minus one, which leaves at least one step
			// after the landing when the total is 2 or more.
			spo.LiczbaStopniPrzed = i_Value;
			spo.LiczbaStopniZa = liczbaStopni - spo.LiczbaStopniPrzed;
			OnChanged(e);
		}

		private void numStopniePrzedSpocz_L_ValueChanged(object sender, System.EventArgs e)
		{
			if(!this.numStopniePrzedSpocz.Focused)
			{ return ; }

			this.numStopniePrzedSpocz_L_Validated(sender, e);
		}

		/// <summary>
		/// The control keeps one decimal place, so a value such as 12.5 is stored as the float
		/// 12.5.
		/// </summary>
		private void numSzerDodPrzedSpocz_L_Validated(object sender, System.EventArgs e)
		{
			((Spocznik2D)this.data.Spoczniki[0]).SzerDodatkowaPrzed = (float)this.numSzerDodPrzedSpocz.Value ;
			// With equal widths switched on, the other side follows the value just edited.
			if(((Spocznik2D)this.data.Spoczniki[0]).JednakowaSzerDodatkowa)
			{
				((Spocznik2D)this.data.Spoczniki[0]).SzerDodatkowaZa = ((Spocznik2D)this.data.Spoczniki[0]).SzerDodatkowaPrzed ;
			}
			OnChanged(e);
		}

		/// <summary>
		/// Same focus filter as the step-count boxes, so values pushed in by DoPage never reach the
		/// data.
		/// </summary>
		private void numSzerDodPrzedSpocz_L_ValueChanged(object sender, System.EventArgs e)
		{
			if(!this.numSzerDodPrzedSpocz.Focused)
			{ return ; }

			this.numSzerDodPrzedSpocz_L_Validated(sender, e);
		}

		/// <summary>
		/// Mirror of the before-width handler: the after-width is stored first, then copied to the
		/// before side when equal widths are on.
		/// </summary>
		private void numSzerDodZaSpocz_L_Validated(object sender, System.EventArgs e)
		{
			((Spocznik2D)this.data.Spoczniki[0]).SzerDodatkowaZa = (float)this.numSzerDodZaSpocz.Value ;
			if(((Spocznik2D)this.data.Spoczniki[0]).JednakowaSzerDodatkowa)
			{
				((Spocznik2D)this.data.Spoczniki[0]).SzerDodatkowaPrzed = ((Spocznik2D)this.data.Spoczniki[0]).SzerDodatkowaZa ;
			}
			OnChanged(e);
		}

		private void numSzerDodZaSpocz_L_ValueChanged(object sender, System.EventArgs e)
		{
			if(!this.numSzerDodZaSpocz.Focused)
			{ return ; }

			this.numSzerDodZaSpocz_L_Validated(sender, e);
		}

		/// <summary>
		/// By the time Click fires, the checkbox has already toggled Checked, so the branch below
		/// sees the new state. The checkbox is hidden in the designer, so this runs only if it is
		/// shown.
		/// </summary>
		private void chkJednSzerDod_Spocznik_L_Click(object sender, System.EventArgs e)
		{
			// Switching it on copies the before-width onto the after-width. Switching it off
			// leaves both widths as they are.
			if(this.chkJednSzerDodatkowa_Spocznik.Checked)
			{
				((Spocznik2D)this.data.Spoczniki[0]).JednakowaSzerDodatkowa = true ;
				((Spocznik2D)this.data.Spoczniki[0]).SzerDodatkowaZa = ((Spocznik2D)this.data.Spoczniki[0]).SzerDodatkowaPrzed ;
			}
			else
			{
				((Spocznik2D)this.data.Spoczniki[0]).JednakowaSzerDodatkowa = false ;
			}
			// Only the data changes here; numSzerDodZaSpocz keeps showing the old after-width
			// until DoPage runs again.
			OnChanged(e);
		}


		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPropsKonstr_L_Spocznik));
			this.lblStopniePowyzej_Spocznik = new System.Windows.Forms.Label();
			this.lblStopniePonizej_Spocznik = new System.Windows.Forms.Label();
			this.lblSzerDodZa_Spocznik = new System.Windows.Forms.Label();
			this.lblSzerDodPrzed_Spocznik = new System.Windows.Forms.Label();
			this.numStopnieZaSpocz = new System.Windows.Forms.NumericUpDown();
			this.numStopniePrzedSpocz = new System.Windows.Forms.NumericUpDown();
			this.lblLiczbaStopniWbiegu = new System.Windows.Forms.Label();
			this.panStopnie = new System.Windows.Forms.Panel();
			this.picStopniePrzedSpocz = new System.Windows.Forms.PictureBox();
			this.picStopnieZaSpocz = new System.Windows.Forms.PictureBox();
			this.radStopnieZaZabiegiem = new System.Windows.Forms.RadioButton();
			this.imgListStopnieLewo = new System.Windows.Forms.ImageList(this.components);
			this.imgListStopniePrawo = new System.Windows.Forms.ImageList(this.components);
			this.panel1 = new System.Windows.Forms.Panel();
			this.label6 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.lblRys_Sa = new System.Windows.Forms.Label();
			this.lblRys_Sb = new System.Windows.Forms.Label();
			this.numSzerDodZaSpocz = new System.Windows.Forms.NumericUpDown();
			this.numSzerDodPrzedSpocz = new System.Windows.Forms.NumericUpDown();
			this.picSpocznik = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.chkJednSzerDodatkowa_Spocznik = new System.Windows.Forms.CheckBox();
			this.lblLineInfo = new meldeFen.dkLabelWithLine();
			this.imgListSpocznik = new System.Windows.Forms.ImageList(this.components);
			((System.ComponentModel.ISupportInitialize)(this.numStopnieZaSpocz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numStopniePrzedSpocz)).BeginInit();
			this.panStopnie.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picStopniePrzedSpocz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picStopnieZaSpocz)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSzerDodZaSpocz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numSzerDodPrzedSpocz)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picSpocznik)).BeginInit();
			this.SuspendLayout();
			// 
			// lblStopniePowyzej_Spocznik
			// 
			this.lblStopniePowyzej_Spocznik.AutoSize = true;
			this.lblStopniePowyzej_Spocznik.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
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
			this.lblStopniePonizej_Spocznik.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.lblStopniePonizej_Spocznik.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblStopniePonizej_Spocznik.Location = new System.Drawing.Point(86, -1);
			this.lblStopniePonizej_Spocznik.Name = "lblStopniePonizej_Spocznik";
			this.lblStopniePonizej_Spocznik.Size = new System.Drawing.Size(102, 13);
			this.lblStopniePonizej_Spocznik.TabIndex = 77;
			this.lblStopniePonizej_Spocznik.Text = "przed spocznikiem";
			this.lblStopniePonizej_Spocznik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSzerDodZa_Spocznik
			// 
			this.lblSzerDodZa_Spocznik.AutoSize = true;
			this.lblSzerDodZa_Spocznik.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.lblSzerDodZa_Spocznik.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSzerDodZa_Spocznik.Location = new System.Drawing.Point(113, 58);
			this.lblSzerDodZa_Spocznik.Name = "lblSzerDodZa_Spocznik";
			this.lblSzerDodZa_Spocznik.Size = new System.Drawing.Size(111, 13);
			this.lblSzerDodZa_Spocznik.TabIndex = 80;
			this.lblSzerDodZa_Spocznik.Text = "Szer. za spocznikiem";
			this.lblSzerDodZa_Spocznik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblSzerDodPrzed_Spocznik
			// 
			this.lblSzerDodPrzed_Spocznik.AutoSize = true;
			this.lblSzerDodPrzed_Spocznik.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.lblSzerDodPrzed_Spocznik.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblSzerDodPrzed_Spocznik.Location = new System.Drawing.Point(113, 3);
			this.lblSzerDodPrzed_Spocznik.Name = "lblSzerDodPrzed_Spocznik";
			this.lblSzerDodPrzed_Spocznik.Size = new System.Drawing.Size(129, 13);
			this.lblSzerDodPrzed_Spocznik.TabIndex = 79;
			this.lblSzerDodPrzed_Spocznik.Text = "Szer. przed spocznikiem";
			this.lblSzerDodPrzed_Spocznik.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// numStopnieZaSpocz
			// 
			this.numStopnieZaSpocz.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.numStopnieZaSpocz.Location = new System.Drawing.Point(89, 59);
			this.numStopnieZaSpocz.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.numStopnieZaSpocz.Name = "numStopnieZaSpocz";
			this.numStopnieZaSpocz.Size = new System.Drawing.Size(75, 22);
			this.numStopnieZaSpocz.TabIndex = 1;
			this.numStopnieZaSpocz.ValueChanged += new System.EventHandler(this.numStopnieZaSpocz_L_ValueChanged);
			this.numStopnieZaSpocz.Validated += new System.EventHandler(this.numStopnieZaSpocz_L_Validated);
			// 
			// numStopniePrzedSpocz
			// 
			this.numStopniePrzedSpocz.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.numStopniePrzedSpocz.Location = new System.Drawing.Point(88, 15);
			this.numStopniePrzedSpocz.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.numStopniePrzedSpocz.Name = "numStopniePrzedSpocz";
			this.numStopniePrzedSpocz.Size = new System.Drawing.Size(75, 22);
			this.numStopniePrzedSpocz.TabIndex = 0;
			this.numStopniePrzedSpocz.ValueChanged += new System.EventHandler(this.numStopniePrzedSpocz_L_ValueChanged);
			this.numStopniePrzedSpocz.Validated += new System.EventHandler(this.numStopniePrzedSpocz_L_Validated);
			// 
			// lblLiczbaStopniWbiegu
			// 
			this.lblLiczbaStopniWbiegu.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.lblLiczbaStopniWbiegu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblLiczbaStopniWbiegu.Location = new System.Drawing.Point(10, 8);
			this.lblLiczbaStopniWbiegu.Name = "lblLiczbaStopniWbiegu";
			this.lblLiczbaStopniWbiegu.Size = new System.Drawing.Size(247, 17);
			this.lblLiczbaStopniWbiegu.TabIndex = 83;
			this.lblLiczbaStopniWbiegu.Text = "Liczba stopni:";
			this.lblLiczbaStopniWbiegu.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// panStopnie
			// 
			this.panStopnie.Controls.Add(this.picStopniePrzedSpocz);
			this.panStopnie.Controls.Add(this.picStopnieZaSpocz);
			this.panStopnie.Controls.Add(this.numStopniePrzedSpocz);
			this.panStopnie.Controls.Add(this.numStopnieZaSpocz);
			this.panStopnie.Controls.Add(this.radStopnieZaZabiegiem);
			this.panStopnie.Controls.Add(this.lblStopniePowyzej_Spocznik);
			this.panStopnie.Controls.Add(this.lblStopniePonizej_Spocznik);
			this.panStopnie.Location = new System.Drawing.Point(10, 32);
			this.panStopnie.Name = "panStopnie";
			this.panStopnie.Size = new System.Drawing.Size(260, 92);
			this.panStopnie.TabIndex = 113;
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
			this.radStopnieZaZabiegiem.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.radStopnieZaZabiegiem.ImageIndex = 1;
			this.radStopnieZaZabiegiem.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.radStopnieZaZabiegiem.Location = new System.Drawing.Point(169, 103);
			this.radStopnieZaZabiegiem.Name = "radStopnieZaZabiegiem";
			this.radStopnieZaZabiegiem.Size = new System.Drawing.Size(22, 22);
			this.radStopnieZaZabiegiem.TabIndex = 93;
			// 
			// imgListStopnieLewo
			// 
			this.imgListStopnieLewo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListStopnieLewo.ImageStream")));
			this.imgListStopnieLewo.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListStopnieLewo.Images.SetKeyName(0, "LLspo_PrzedSpocz.png");
			this.imgListStopnieLewo.Images.SetKeyName(1, "LLspo_ZaSpocz.PNG");
			// 
			// imgListStopniePrawo
			// 
			this.imgListStopniePrawo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListStopniePrawo.ImageStream")));
			this.imgListStopniePrawo.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListStopniePrawo.Images.SetKeyName(0, "LPspo_PrzedSpocz.PNG");
			this.imgListStopniePrawo.Images.SetKeyName(1, "LPspo_ZaSpocz.PNG");
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.label6);
			this.panel1.Controls.Add(this.label5);
			this.panel1.Controls.Add(this.lblRys_Sa);
			this.panel1.Controls.Add(this.lblRys_Sb);
			this.panel1.Controls.Add(this.numSzerDodZaSpocz);
			this.panel1.Controls.Add(this.numSzerDodPrzedSpocz);
			this.panel1.Controls.Add(this.picSpocznik);
			this.panel1.Controls.Add(this.lblSzerDodPrzed_Spocznik);
			this.panel1.Controls.Add(this.lblSzerDodZa_Spocznik);
			this.panel1.Location = new System.Drawing.Point(19, 149);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(251, 112);
			this.panel1.TabIndex = 180;
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label6.Location = new System.Drawing.Point(113, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(28, 15);
			this.label6.TabIndex = 177;
			this.label6.Text = "Sa :";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label5.Location = new System.Drawing.Point(113, 79);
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
			this.lblRys_Sa.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			this.lblRys_Sa.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblRys_Sa.Location = new System.Drawing.Point(70, 65);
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
			this.lblRys_Sb.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 238);
			this.lblRys_Sb.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.lblRys_Sb.Location = new System.Drawing.Point(32, 24);
			this.lblRys_Sb.Name = "lblRys_Sb";
			this.lblRys_Sb.Size = new System.Drawing.Size(22, 15);
			this.lblRys_Sb.TabIndex = 174;
			this.lblRys_Sb.Text = "Sb";
			this.lblRys_Sb.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// numSzerDodZaSpocz
			// 
			this.numSzerDodZaSpocz.DecimalPlaces = 1;
			this.numSzerDodZaSpocz.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.numSzerDodZaSpocz.Location = new System.Drawing.Point(145, 78);
			this.numSzerDodZaSpocz.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.numSzerDodZaSpocz.Name = "numSzerDodZaSpocz";
			this.numSzerDodZaSpocz.Size = new System.Drawing.Size(74, 22);
			this.numSzerDodZaSpocz.TabIndex = 3;
			this.numSzerDodZaSpocz.ValueChanged += new System.EventHandler(this.numSzerDodZaSpocz_L_ValueChanged);
			this.numSzerDodZaSpocz.Validated += new System.EventHandler(this.numSzerDodZaSpocz_L_Validated);
			// 
			// numSzerDodPrzedSpocz
			// 
			this.numSzerDodPrzedSpocz.DecimalPlaces = 1;
			this.numSzerDodPrzedSpocz.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.numSzerDodPrzedSpocz.Location = new System.Drawing.Point(145, 23);
			this.numSzerDodPrzedSpocz.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
			this.numSzerDodPrzedSpocz.Name = "numSzerDodPrzedSpocz";
			this.numSzerDodPrzedSpocz.Size = new System.Drawing.Size(74, 22);
			this.numSzerDodPrzedSpocz.TabIndex = 2;
			this.numSzerDodPrzedSpocz.ValueChanged += new System.EventHandler(this.numSzerDodPrzedSpocz_L_ValueChanged);
			this.numSzerDodPrzedSpocz.Validated += new System.EventHandler(this.numSzerDodPrzedSpocz_L_Validated);
			// 
			// picSpocznik
			// 
			this.picSpocznik.Image = ((System.Drawing.Image)(resources.GetObject("picSpocznik.Image")));
			this.picSpocznik.Location = new System.Drawing.Point(6, 6);
			this.picSpocznik.Name = "picSpocznik";
			this.picSpocznik.Size = new System.Drawing.Size(94, 94);
			this.picSpocznik.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picSpocznik.TabIndex = 114;
			this.picSpocznik.TabStop = false;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(10, 127);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(247, 17);
			this.label3.TabIndex = 179;
			this.label3.Text = "Spocznik:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// chkJednSzerDodatkowa_Spocznik
			// 
			this.chkJednSzerDodatkowa_Spocznik.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
			this.chkJednSzerDodatkowa_Spocznik.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.chkJednSzerDodatkowa_Spocznik.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.chkJednSzerDodatkowa_Spocznik.Location = new System.Drawing.Point(22, 295);
			this.chkJednSzerDodatkowa_Spocznik.Name = "chkJednSzerDodatkowa_Spocznik";
			this.chkJednSzerDodatkowa_Spocznik.Size = new System.Drawing.Size(237, 17);
			this.chkJednSzerDodatkowa_Spocznik.TabIndex = 84;
			this.chkJednSzerDodatkowa_Spocznik.Text = "Jednakowa szerokość przed / za spocznikiem";
			this.chkJednSzerDodatkowa_Spocznik.Visible = false;
			this.chkJednSzerDodatkowa_Spocznik.Click += new System.EventHandler(this.chkJednSzerDod_Spocznik_L_Click);
			// 
			// lblLineInfo
			// 
			this.lblLineInfo.Bevel = true;
			this.lblLineInfo.BevelColor = System.Drawing.Color.White;
			this.lblLineInfo.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.lblLineInfo.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.lblLineInfo.LineColor = System.Drawing.Color.DarkGray;
			this.lblLineInfo.Location = new System.Drawing.Point(12, 274);
			this.lblLineInfo.Name = "lblLineInfo";
			this.lblLineInfo.Size = new System.Drawing.Size(247, 18);
			this.lblLineInfo.TabIndex = 91;
			this.lblLineInfo.Text = "Opcje";
			this.lblLineInfo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblLineInfo.Visible = false;
			// 
			// imgListSpocznik
			// 
			this.imgListSpocznik.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListSpocznik.ImageStream")));
			this.imgListSpocznik.TransparentColor = System.Drawing.Color.Transparent;
			this.imgListSpocznik.Images.SetKeyName(0, "Spocznik_P.png");
			this.imgListSpocznik.Images.SetKeyName(1, "Spocznik_L.PNG");
			// 
			// frmPropsKonstr_L_Spocznik
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(282, 273);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.panStopnie);
			this.Controls.Add(this.lblLineInfo);
			this.Controls.Add(this.chkJednSzerDodatkowa_Spocznik);
			this.Controls.Add(this.lblLiczbaStopniWbiegu);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 238);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "frmPropsKonstr_L_Spocznik";
			this.Text = "frmBasicProps";
			this.Load += new System.EventHandler(this.frmPropsKonstr_L_Spocznik_Load);
			((System.ComponentModel.ISupportInitialize)(this.numStopnieZaSpocz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numStopniePrzedSpocz)).EndInit();
			this.panStopnie.ResumeLayout(false);
			this.panStopnie.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picStopniePrzedSpocz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picStopnieZaSpocz)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.numSzerDodZaSpocz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numSzerDodPrzedSpocz)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picSpocznik)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
