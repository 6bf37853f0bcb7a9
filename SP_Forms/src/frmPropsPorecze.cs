/*
 * Shows and edits the two handrails of a Schody2D stair model in a borderless panel that can be
 * docked. DoPage copies the model into the captions, checkboxes, preview image, dimension labels
 * and numeric fields. Each control's handler writes the edit back, usually to both handrails,
 * limits it by the first flight's width or by fixed bounds, and raises Changed so the host can
 * react. The model must be set, in the constructor or through SetData, before DoPage or any
 * handler runs, because all of them read data. SetData also hands the new model to each form in
 * liDockedForms.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;
using System.Resources;
using dkWinControlsLib;


namespace SP_Forms
{
    public partial class frmPropsPorecze : Form, IDockableForm
    {
        /// <summary>
        /// The designer gives this field a range of 10 to 200 and a starting value of 10.
        /// </summary>
        private NumericUpDown numWysBalustrady;
        internal Label label4;
        private CheckBox chkUryjLiniePoPoreczami;
        private Label lblSzerWswietle;
        private NumericUpDown numWystepDolnyPoreczy;
        internal Label label3;
        private NumericUpDown numWystepGornyPoreczy;
        internal Label label2;
        internal Label lblRys_WgP;
        internal Label lblRys_WgL;
        internal Label lblRys_WdP;
        internal Label lblRys_WdL;
        private NumericUpDown numOdstepOdKrawPoreczy;
        internal Label label6;
        internal Label lblRys_AP;
        internal Label lblRys_AL;
        internal CheckBox chkPokazPor_P;
        internal CheckBox chkPokazPor_L;
        internal Label lblRys_SP;
        internal Label lblRys_SL;
        /// <summary>
        /// DoPage reads these four images by index: 0 when both sides are shown, 1 for left only, 2
        /// for right only and 3 for none.
        /// </summary>
        private ImageList imageListPorecze;


        /// <summary>
        /// The ImageList is created with this container, so disposing the container in Dispose also
        /// releases the images.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Konstruktor i inne
        /// <summary>
        /// Components are released only on an explicit dispose (disposing true). base.Dispose then
        /// handles the form and its child controls.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
		}
		
		/// <summary>
		/// The designer size is kept as the size GetDefaultSize reports to the docking host.
		/// </summary>
		public frmPropsPorecze( Schody2D myData )
            : base()
		{
            InitializeComponent();
            // The constructor does not call DoPage, so the controls keep their designer values
            // until the host calls DoPage.
            data = myData;

            myDefaultSize = this.Size;
		}
		#endregion
      
		#region Page DoPage()

        private void DoPage_old()
        {
        }


        /// <summary>
        /// Refreshes every control from the model without raising Changed. Values are read from
        /// handrail 0 only, which works because each handler writes the same value to both
        /// handrails.
        /// </summary>
        void DoPage()
        {
            // This local hides the form's own Enabled property inside DoPage. It only decides
            // whether the five numeric fields can be edited.
            bool Enabled;
            float grubosc, odstOsiOdKrawPoreczy, wystep1, wystep2, wysBalustrady;

            // These stair types use left/right captions. The others use outer/inner, and which
            // side is outer depends on direction.
            if (data.TypSchodow == enTypSchodow.I_BezSpocznika || data.TypSchodow == enTypSchodow.I_ZeSpocznikiem)
            {
                // Only the captions are set here. Which handrail each checkbox controls is decided
                // by the switch below.
                chkPokazPor_L.Text = "Lewa";
                chkPokazPor_P.Text = "Prawa";
            }
            else
            {
                //Zewnetrzna_wewnetrzna
                if (data.KierunekBiegu == enKierunekBiegu.Prawoskretne)
                {
                    chkPokazPor_L.Text = "Zewnętrzna";
                    chkPokazPor_P.Text = "Wewnętrzna";
                }
                // If the direction is neither of these two, non-I stairs keep whatever captions
                // the checkboxes already had.
                if (data.KierunekBiegu == enKierunekBiegu.Lewoskretne)
                {
                    chkPokazPor_L.Text = "Wewnętrzna";
                    chkPokazPor_P.Text = "Zewnętrzna";
                }
            }

            // For doPrawej the left checkbox maps to handrail 0; for doLewej the indexes swap. Any
            // other direction leaves the checkboxes as they were.
            switch (data.KierunekBiegu)
            {
                case enKierunekBiegu.Prawoskretne:
                    chkPokazPor_L.Checked = data.Porecze.PoreczeCollection[0].Pokaz;
                    chkPokazPor_P.Checked = data.Porecze.PoreczeCollection[1].Pokaz;
                    break;
                case enKierunekBiegu.Lewoskretne:
                    chkPokazPor_L.Checked = data.Porecze.PoreczeCollection[1].Pokaz;
                    chkPokazPor_P.Checked = data.Porecze.PoreczeCollection[0].Pokaz;
                    break;
            }

            // Each of the four combinations picks the preview image at the index given by the key
            // order in InitializeComponent, and shows only the dimension labels of the visible
            // sides.
            if (chkPokazPor_L.Checked == true && chkPokazPor_P.Checked == true)
            {
                picPorecze.Image = imageListPorecze.Images[0];
                lblRys_AL.Visible = true; lblRys_AP.Visible = true;
                lblRys_SL.Visible = true; lblRys_SP.Visible = true;
                lblRys_WgL.Visible = true; lblRys_WgP.Visible = true;
                lblRys_WdL.Visible = true; lblRys_WdP.Visible = true;
            }
            // The four tests do not depend on each other, but the two booleans allow only four
            // combinations, so exactly one branch runs.
            if (chkPokazPor_L.Checked == true && chkPokazPor_P.Checked == false)
            {
                picPorecze.Image = imageListPorecze.Images[1];
                lblRys_AL.Visible = true; lblRys_AP.Visible = false;
                lblRys_SL.Visible = true; lblRys_SP.Visible = false;
                lblRys_WgL.Visible = true; lblRys_WgP.Visible = false;
                lblRys_WdL.Visible = true; lblRys_WdP.Visible = false;
            }
            if (chkPokazPor_L.Checked == false && chkPokazPor_P.Checked == true)
            {
                picPorecze.Image = imageListPorecze.Images[2];
                lblRys_AL.Visible = false; lblRys_AP.Visible = true;
                lblRys_SL.Visible = false; lblRys_SP.Visible = true;
                lblRys_WgL.Visible = false; lblRys_WgP.Visible = true;
                lblRys_WdL.Visible = false; lblRys_WdP.Visible = true;
            }
            if (chkPokazPor_L.Checked == false && chkPokazPor_P.Checked == false)
            {
                picPorecze.Image = imageListPorecze.Images[3];
                lblRys_AL.Visible = false; lblRys_AP.Visible = false;
                lblRys_SL.Visible = false; lblRys_SP.Visible = false;
                lblRys_WgL.Visible = false; lblRys_WgP.Visible = false;
                lblRys_WdL.Visible = false; lblRys_WdP.Visible = false;
            }
            //wspolne
            Enabled = (chkPokazPor_L.Checked || chkPokazPor_P.Checked);
            // When both sides are hidden, these fields are disabled. The hide-lines checkbox stays
            // enabled in every case.
            numGrubPoreczy.Enabled = Enabled;
            numOdstepOdKrawPoreczy.Enabled = Enabled;
            numWystepDolnyPoreczy.Enabled = Enabled;
            numWystepGornyPoreczy.Enabled = Enabled;
            numWysBalustrady.Enabled = Enabled;

            // The values come from handrail 0 even when only handrail 1 is shown.
            grubosc = data.Porecze.PoreczeCollection[0].Uchwyt.Grubosc;
            odstOsiOdKrawPoreczy = data.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;
            wystep1 = data.Porecze.PoreczeCollection[0].WystepPozaKrawGorna;
            wystep2 = data.Porecze.PoreczeCollection[0].WystepPozaKrawDolna;
            wysBalustrady = data.Porecze.PoreczeCollection[0].WysBalustrady;

            // Each model value must lie within its control's Minimum and Maximum, or setting Value
            // throws. Balustrade height must be 10 to 200.
            numGrubPoreczy.Value = (decimal)grubosc;
            // This is the inverse of the handler. An axis offset of 5 with thickness 4 is shown as
            // 7.
            numOdstepOdKrawPoreczy.Value = (decimal)(odstOsiOdKrawPoreczy + grubosc / 2);
            // No range is set for the overhang, thickness or offset fields in the designer, so
            // each keeps the NumericUpDown default of 0 to 100.
            numWystepGornyPoreczy.Value = (decimal)wystep1;
            numWystepDolnyPoreczy.Value = (decimal)wystep2;
            numWysBalustrady.Value = (decimal)wysBalustrady;
            // The value is shown with two decimals in the current culture, so 87.5 appears as
            // 87.50, or as 87,50 under a comma culture.
            lblSzerWswietle.Text = String.Format("{0:F2}", data.SzerWswietle_Porecze);

            // Setting Checked here does not write back to the model, because this checkbox handles
            // Click.
            chkUryjLiniePoPoreczami.Checked = data.Porecze.UkryjLinie;

        }
        #endregion
      
		
		
		#region IDockableFields impl
		  /// <summary>
		  /// These forms are docked inside this panel. SetData passes each of them the new model.
		  /// </summary>
		  private List<Form> liDockedForms = new List<Form>();
			private List<Size> liDockedFormsDefSizes = new List<Size>();
			
			/// <summary>
			/// This returns the size captured in the constructor, not the current size.
			/// </summary>
			public Size GetDefaultSize(){ return myDefaultSize; }
			/// <summary>
			/// The name is the form caption, which the designer sets to "Poręcze".
			/// </summary>
			public string GetDefaultName(){ return this.Text; }
			
			/// <summary>
			/// The host calls DoPage through the interface, and this explicit implementation routes
			/// the call to the private refresh.
			/// </summary>
			void IDockableForm.DoPage(){ DoPage(); }
    #endregion
    
    /// <summary>
    /// This holds the subscribers and is null when there are none, which OnChanged checks before
    /// invoking.
    /// </summary>
    private EventHandler _changedHandler;
		
     /// <summary>
     /// The Synchronized accessors lock on this instance while adding or removing handlers.
     /// </summary>
     public event EventHandler Changed
        {
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add { _changedHandler += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { _changedHandler -= value; }
        }
		 
        public Schody2D GetData()
        { return data; }
        
		/// <summary>
		/// Only the stored model and the docked forms are updated. Neither DoPage nor Changed is
		/// called, so the host must refresh this panel itself.
		/// </summary>
		public void SetData( Schody2D value )
        {
			data = value;
			
			// A docked form that throws is skipped, so the rest still receive the new model.
			foreach( Form frm in liDockedForms)
            {
				try{
                // The as cast gives null for a form that does not implement IDockableForm, so such
                // a form is passed over.
                if( frm as IDockableForm != null)
                    ( frm as IDockableForm).SetData(value);
					}
				catch{}
			}
        }

        /// <summary>
        /// Subscribers are called synchronously on the calling thread, with this form as sender.
        /// </summary>
        protected virtual void OnChanged(EventArgs e)
        {
            if (_changedHandler != null)
            {
                _changedHandler(this, e);
            }
        }


        #region Zdarzenia

        /// <summary>
        /// This handles Click rather than CheckedChanged, so setting Checked in DoPage does not
        /// write to the model. By the time Click fires, Checked already holds the new state.
        /// </summary>
        private void chkPokazPor_L_Click(object sender, EventArgs e)
        {
            // If the direction is neither of the two cases, nothing is written to the model, but
            // Changed is still raised after the switch.
            switch (data.KierunekBiegu)
            {
                case enKierunekBiegu.Prawoskretne:
                    data.Porecze.PoreczeCollection[0].Pokaz = chkPokazPor_L.Checked;
                    OnChanged(e);
                    break;
                case enKierunekBiegu.Lewoskretne:
                    data.Porecze.PoreczeCollection[1].Pokaz = chkPokazPor_L.Checked;
                    OnChanged(e);
                    break;
            }
            OnChanged(e);
        }

        /// <summary>
        /// This mirrors the left handler. The right checkbox maps to handrail 1 for Prawoskretne
        /// and to handrail 0 for Lewoskretne.
        /// </summary>
        private void chkPokazPor_P_Click(object sender, EventArgs e)
        {

            switch (data.KierunekBiegu)
            {
                case enKierunekBiegu.Prawoskretne:
                    data.Porecze.PoreczeCollection[1].Pokaz = chkPokazPor_P.Checked;
                    OnChanged(e);
                    break;
                case enKierunekBiegu.Lewoskretne:
                    data.Porecze.PoreczeCollection[0].Pokaz = chkPokazPor_P.Checked;
                    OnChanged(e);
                    break;
            }
            OnChanged(e);
        }

        private void numGrubPoreczy_ValueChanged(object sender, EventArgs e)
        {
            // Setting Value in DoPage also fires ValueChanged. This guard lets through only edits
            // made while the field has focus, so a refresh never writes back to the model.
            if (numGrubPoreczy.Focused == false) return;

            float grubosc, odstKrawLewej, szBiegu;

            // The decimal value is converted to float, and the model stores only float precision.
            grubosc = (float)numGrubPoreczy.Value;
            odstKrawLewej = data.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej;
            // The limit uses only the width of the first flight, at index 0 of Biegi, which is
            // cast to Bieg2D.
            szBiegu = ((Bieg2D)data.Biegi[0]).Szerokosc;

            // Half the thickness plus the axis offset may not exceed half the width of the first
            // flight. Example: width 100, offset 45, thickness 20 gives 10 + 45 = 55 > 50, so
            // thickness becomes (50 - 45) * 2 = 10.
            if (grubosc / 2 + odstKrawLewej > szBiegu / 2)
            {
                // The clamped thickness is stored in the model but not written back to the field,
                // so the field shows the typed value until the next DoPage.
                grubosc = (szBiegu / 2 - odstKrawLewej) * 2;
            }
            this.data.Porecze.PoreczeCollection[0].Uchwyt.Grubosc = grubosc;
            this.data.Porecze.PoreczeCollection[1].Uchwyt.Grubosc = grubosc;
            OnChanged(e);
        }

        private void numOdstepOdKrawPoreczy_ValueChanged(object sender, EventArgs e)
        {
            if (numOdstepOdKrawPoreczy.Focused == false) return;

            float grubosc, odstKrawLewej, szBiegu;

            // The offset limit uses the stored thickness, which may already have been clamped by
            // the thickness handler.
            grubosc = data.Porecze.PoreczeCollection[0].Uchwyt.Grubosc;
            // The field shows the distance to the handrail's edge, while the model stores the
            // distance to its axis. Example: field 7 with thickness 4 gives an axis offset of 5.
            odstKrawLewej = (float)numOdstepOdKrawPoreczy.Value - grubosc / 2;
            szBiegu = ((Bieg2D)data.Biegi[0]).Szerokosc;

            // This is the same half-width rule as for thickness, but here the offset is clamped.
            // Example: width 100, thickness 10, field 60 gives offset 55, which exceeds 50 - 5 and
            // becomes 45.
            if (grubosc / 2 + odstKrawLewej > szBiegu / 2)
            {
                odstKrawLewej = (szBiegu / 2 - grubosc / 2);
            }
            data.Porecze.PoreczeCollection[0].OdstepOsiOdKrawLewej = odstKrawLewej;
            // Handrail 0's left offset is mirrored onto handrail 1's right offset, so both sit the
            // same distance from their own edge.
            data.Porecze.PoreczeCollection[1].OdstepOsiOdKrawPrawej = odstKrawLewej;
            OnChanged(e);
        }

        private void numWystepGornyPoreczy_ValueChanged(object sender, EventArgs e)
        {
            if (numWystepGornyPoreczy.Focused == false) return;

            float wsp;

            wsp = (float)numWystepGornyPoreczy.Value;
            // Only the upper limit of 10 is applied here, and the control's own range gives the
            // lower bound.
            wsp = (wsp > 10) ? 10 : wsp;
            // A typed 12.5 is stored as 10 on both handrails.
            data.Porecze.PoreczeCollection[0].WystepPozaKrawGorna = wsp;
            data.Porecze.PoreczeCollection[1].WystepPozaKrawGorna = wsp;
            OnChanged(e);
        }

        private void numWystepDolnyPoreczy_ValueChanged(object sender, EventArgs e)
        {
            if (numWystepDolnyPoreczy.Focused == false) return;

            float wsp;

            wsp = (float)numWystepDolnyPoreczy.Value;
            // The same cap of 10 applies, so 3.5 is kept and 15 becomes 10.
            wsp = (wsp > 10) ? 10 : wsp;
            data.Porecze.PoreczeCollection[0].WystepPozaKrawDolna = wsp;
            data.Porecze.PoreczeCollection[1].WystepPozaKrawDolna = wsp;
            // The bottom overhang is also copied to both stringers so they stay level with the
            // handrails.
            data.Policzki.PoliczkiCollection[0].WystepDolny = wsp;
            data.Policzki.PoliczkiCollection[1].WystepDolny = wsp;
            OnChanged(e);
        }

        private void chkUryjLiniePoPoreczami_Click(object sender, EventArgs e)
        {
            // A single hide-lines flag is held on Porecze, not on each handrail. Click carries no
            // focus guard, since setting Checked in DoPage does not raise it.
            data.Porecze.UkryjLinie = chkUryjLiniePoPoreczami.Checked;
            OnChanged(e);
        }

        private void numWysBalustrady_ValueChanged(object sender, EventArgs e)
        {
            if (numWysBalustrady.Focused == false) return;

            float wys;

            wys = (float)numWysBalustrady.Value;
            // These clamps match the control's range of 10 to 200.
            wys = (wys < 10) ? 10 : wys;
            wys = (wys > 200) ? 200 : wys;
            data.Porecze.PoreczeCollection[0].WysBalustrady = wys;
            data.Porecze.PoreczeCollection[1].WysBalustrady = wys;
            OnChanged(e);
        }
        #endregion

        #region InitializeComponent()
        /// <summary>
        /// DoPage and the handlers rely on what is set up here: control names, the order of the
        /// image keys, and the event wiring. The checkboxes are wired to Click and the numeric
        /// fields to ValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPropsPorecze));
            this.imageListPorecze = new System.Windows.Forms.ImageList(this.components);
            this.numWysBalustrady = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.chkUryjLiniePoPoreczami = new System.Windows.Forms.CheckBox();
            this.lblSzerWswietle = new System.Windows.Forms.Label();
            this.numWystepDolnyPoreczy = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.numWystepGornyPoreczy = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.lblRys_WgP = new System.Windows.Forms.Label();
            this.lblRys_WgL = new System.Windows.Forms.Label();
            this.lblRys_WdP = new System.Windows.Forms.Label();
            this.lblRys_WdL = new System.Windows.Forms.Label();
            this.numOdstepOdKrawPoreczy = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.lblRys_AP = new System.Windows.Forms.Label();
            this.lblRys_AL = new System.Windows.Forms.Label();
            this.chkPokazPor_P = new System.Windows.Forms.CheckBox();
            this.chkPokazPor_L = new System.Windows.Forms.CheckBox();
            this.lblRys_SP = new System.Windows.Forms.Label();
            this.lblRys_SL = new System.Windows.Forms.Label();
            this.picPorecze = new System.Windows.Forms.PictureBox();
            this.numGrubPoreczy = new System.Windows.Forms.NumericUpDown();
            this.lblGruboscPoreczy = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numWysBalustrady)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWystepDolnyPoreczy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWystepGornyPoreczy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOdstepOdKrawPoreczy)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPorecze)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGrubPoreczy)).BeginInit();
            this.SuspendLayout();
            // 
            // imageListPorecze
            // 
            this.imageListPorecze.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListPorecze.ImageStream")));
            this.imageListPorecze.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListPorecze.Images.SetKeyName(0, "Porecze_LP1.PNG");
            this.imageListPorecze.Images.SetKeyName(1, "Porecze_L1.PNG");
            this.imageListPorecze.Images.SetKeyName(2, "Porecze_P1.PNG");
            this.imageListPorecze.Images.SetKeyName(3, "Porecze_brak.PNG");
            // 
            // numWysBalustrady
            // 
            this.numWysBalustrady.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numWysBalustrady.DecimalPlaces = 1;
            this.numWysBalustrady.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numWysBalustrady.Location = new System.Drawing.Point(197, 364);
            this.numWysBalustrady.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.numWysBalustrady.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numWysBalustrady.Name = "numWysBalustrady";
            this.numWysBalustrady.Size = new System.Drawing.Size(75, 22);
            this.numWysBalustrady.TabIndex = 184;
            this.numWysBalustrady.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numWysBalustrady.ValueChanged += new System.EventHandler(this.numWysBalustrady_ValueChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(14, 366);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(118, 13);
            this.label4.TabIndex = 183;
            this.label4.Text = "Wysokość balustrady:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkUryjLiniePoPoreczami
            // 
            this.chkUryjLiniePoPoreczami.AutoSize = true;
            this.chkUryjLiniePoPoreczami.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkUryjLiniePoPoreczami.Location = new System.Drawing.Point(20, 398);
            this.chkUryjLiniePoPoreczami.Name = "chkUryjLiniePoPoreczami";
            this.chkUryjLiniePoPoreczami.Size = new System.Drawing.Size(154, 17);
            this.chkUryjLiniePoPoreczami.TabIndex = 182;
            this.chkUryjLiniePoPoreczami.Text = "Ukryj linie pod poręczami";
            this.chkUryjLiniePoPoreczami.UseVisualStyleBackColor = true;
            this.chkUryjLiniePoPoreczami.Click += new System.EventHandler(this.chkUryjLiniePoPoreczami_Click);
            // 
            // lblSzerWswietle
            // 
            this.lblSzerWswietle.AutoSize = true;
            this.lblSzerWswietle.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblSzerWswietle.Location = new System.Drawing.Point(120, 50);
            this.lblSzerWswietle.Name = "lblSzerWswietle";
            this.lblSzerWswietle.Size = new System.Drawing.Size(38, 15);
            this.lblSzerWswietle.TabIndex = 181;
            this.lblSzerWswietle.Text = "33.33";
            this.lblSzerWswietle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // numWystepDolnyPoreczy
            // 
            this.numWystepDolnyPoreczy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numWystepDolnyPoreczy.DecimalPlaces = 1;
            this.numWystepDolnyPoreczy.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numWystepDolnyPoreczy.Location = new System.Drawing.Point(197, 328);
            this.numWystepDolnyPoreczy.Name = "numWystepDolnyPoreczy";
            this.numWystepDolnyPoreczy.Size = new System.Drawing.Size(75, 22);
            this.numWystepDolnyPoreczy.TabIndex = 180;
            this.numWystepDolnyPoreczy.ValueChanged += new System.EventHandler(this.numWystepDolnyPoreczy_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(14, 330);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(112, 13);
            this.label3.TabIndex = 179;
            this.label3.Text = "Nawis dolny poręczy";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numWystepGornyPoreczy
            // 
            this.numWystepGornyPoreczy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numWystepGornyPoreczy.DecimalPlaces = 1;
            this.numWystepGornyPoreczy.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numWystepGornyPoreczy.Location = new System.Drawing.Point(197, 300);
            this.numWystepGornyPoreczy.Name = "numWystepGornyPoreczy";
            this.numWystepGornyPoreczy.Size = new System.Drawing.Size(75, 22);
            this.numWystepGornyPoreczy.TabIndex = 178;
            this.numWystepGornyPoreczy.ValueChanged += new System.EventHandler(this.numWystepGornyPoreczy_ValueChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(14, 302);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(113, 13);
            this.label2.TabIndex = 177;
            this.label2.Text = "Nawis górny poręczy";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRys_WgP
            // 
            this.lblRys_WgP.AutoSize = true;
            this.lblRys_WgP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_WgP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_WgP.Location = new System.Drawing.Point(154, 74);
            this.lblRys_WgP.Name = "lblRys_WgP";
            this.lblRys_WgP.Size = new System.Drawing.Size(22, 15);
            this.lblRys_WgP.TabIndex = 176;
            this.lblRys_WgP.Text = "Ng";
            this.lblRys_WgP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_WgL
            // 
            this.lblRys_WgL.AutoSize = true;
            this.lblRys_WgL.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_WgL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_WgL.Location = new System.Drawing.Point(102, 74);
            this.lblRys_WgL.Name = "lblRys_WgL";
            this.lblRys_WgL.Size = new System.Drawing.Size(22, 15);
            this.lblRys_WgL.TabIndex = 175;
            this.lblRys_WgL.Text = "Ng";
            this.lblRys_WgL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_WdP
            // 
            this.lblRys_WdP.AutoSize = true;
            this.lblRys_WdP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_WdP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_WdP.Location = new System.Drawing.Point(154, 187);
            this.lblRys_WdP.Name = "lblRys_WdP";
            this.lblRys_WdP.Size = new System.Drawing.Size(22, 15);
            this.lblRys_WdP.TabIndex = 174;
            this.lblRys_WdP.Text = "Nd";
            this.lblRys_WdP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_WdL
            // 
            this.lblRys_WdL.AutoSize = true;
            this.lblRys_WdL.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_WdL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_WdL.Location = new System.Drawing.Point(102, 187);
            this.lblRys_WdL.Name = "lblRys_WdL";
            this.lblRys_WdL.Size = new System.Drawing.Size(22, 15);
            this.lblRys_WdL.TabIndex = 173;
            this.lblRys_WdL.Text = "Nd";
            this.lblRys_WdL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // numOdstepOdKrawPoreczy
            // 
            this.numOdstepOdKrawPoreczy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numOdstepOdKrawPoreczy.DecimalPlaces = 1;
            this.numOdstepOdKrawPoreczy.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numOdstepOdKrawPoreczy.Location = new System.Drawing.Point(197, 244);
            this.numOdstepOdKrawPoreczy.Name = "numOdstepOdKrawPoreczy";
            this.numOdstepOdKrawPoreczy.Size = new System.Drawing.Size(75, 22);
            this.numOdstepOdKrawPoreczy.TabIndex = 172;
            this.numOdstepOdKrawPoreczy.ValueChanged += new System.EventHandler(this.numOdstepOdKrawPoreczy_ValueChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(14, 246);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(144, 13);
            this.label6.TabIndex = 171;
            this.label6.Text = "Odstęp od krawędzi biegu";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblRys_AP
            // 
            this.lblRys_AP.AutoSize = true;
            this.lblRys_AP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_AP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_AP.Location = new System.Drawing.Point(205, 49);
            this.lblRys_AP.Name = "lblRys_AP";
            this.lblRys_AP.Size = new System.Drawing.Size(15, 15);
            this.lblRys_AP.TabIndex = 170;
            this.lblRys_AP.Text = "B";
            this.lblRys_AP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_AL
            // 
            this.lblRys_AL.AutoSize = true;
            this.lblRys_AL.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_AL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_AL.Location = new System.Drawing.Point(59, 49);
            this.lblRys_AL.Name = "lblRys_AL";
            this.lblRys_AL.Size = new System.Drawing.Size(15, 15);
            this.lblRys_AL.TabIndex = 169;
            this.lblRys_AL.Text = "B";
            this.lblRys_AL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // chkPokazPor_P
            // 
            this.chkPokazPor_P.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.chkPokazPor_P.AutoSize = true;
            this.chkPokazPor_P.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.chkPokazPor_P.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkPokazPor_P.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkPokazPor_P.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkPokazPor_P.Location = new System.Drawing.Point(145, 19);
            this.chkPokazPor_P.Name = "chkPokazPor_P";
            this.chkPokazPor_P.Size = new System.Drawing.Size(89, 17);
            this.chkPokazPor_P.TabIndex = 168;
            this.chkPokazPor_P.Text = "Wewnętrzna";
            this.chkPokazPor_P.Click += new System.EventHandler(this.chkPokazPor_P_Click);
            // 
            // chkPokazPor_L
            // 
            this.chkPokazPor_L.AutoSize = true;
            this.chkPokazPor_L.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkPokazPor_L.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkPokazPor_L.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkPokazPor_L.Location = new System.Drawing.Point(44, 19);
            this.chkPokazPor_L.Name = "chkPokazPor_L";
            this.chkPokazPor_L.Size = new System.Drawing.Size(84, 17);
            this.chkPokazPor_L.TabIndex = 167;
            this.chkPokazPor_L.Text = "Zewnętrzna";
            this.chkPokazPor_L.Click += new System.EventHandler(this.chkPokazPor_L_Click);
            // 
            // lblRys_SP
            // 
            this.lblRys_SP.AutoSize = true;
            this.lblRys_SP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_SP.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_SP.Location = new System.Drawing.Point(198, 215);
            this.lblRys_SP.Name = "lblRys_SP";
            this.lblRys_SP.Size = new System.Drawing.Size(22, 15);
            this.lblRys_SP.TabIndex = 166;
            this.lblRys_SP.Text = "Sp";
            this.lblRys_SP.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_SL
            // 
            this.lblRys_SL.AutoSize = true;
            this.lblRys_SL.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_SL.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_SL.Location = new System.Drawing.Point(60, 215);
            this.lblRys_SL.Name = "lblRys_SL";
            this.lblRys_SL.Size = new System.Drawing.Size(22, 15);
            this.lblRys_SL.TabIndex = 165;
            this.lblRys_SL.Text = "Sp";
            this.lblRys_SL.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picPorecze
            // 
            this.picPorecze.Image = ((System.Drawing.Image)(resources.GetObject("picPorecze.Image")));
            this.picPorecze.Location = new System.Drawing.Point(31, 59);
            this.picPorecze.Name = "picPorecze";
            this.picPorecze.Size = new System.Drawing.Size(216, 160);
            this.picPorecze.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picPorecze.TabIndex = 164;
            this.picPorecze.TabStop = false;
            // 
            // numGrubPoreczy
            // 
            this.numGrubPoreczy.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numGrubPoreczy.DecimalPlaces = 1;
            this.numGrubPoreczy.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numGrubPoreczy.Location = new System.Drawing.Point(197, 272);
            this.numGrubPoreczy.Name = "numGrubPoreczy";
            this.numGrubPoreczy.Size = new System.Drawing.Size(75, 22);
            this.numGrubPoreczy.TabIndex = 163;
            this.numGrubPoreczy.ValueChanged += new System.EventHandler(this.numGrubPoreczy_ValueChanged);
            // 
            // lblGruboscPoreczy
            // 
            this.lblGruboscPoreczy.AutoSize = true;
            this.lblGruboscPoreczy.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblGruboscPoreczy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblGruboscPoreczy.Location = new System.Drawing.Point(14, 275);
            this.lblGruboscPoreczy.Name = "lblGruboscPoreczy";
            this.lblGruboscPoreczy.Size = new System.Drawing.Size(92, 13);
            this.lblGruboscPoreczy.TabIndex = 162;
            this.lblGruboscPoreczy.Text = "Grubość poręczy";
            this.lblGruboscPoreczy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(172, 245);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(21, 15);
            this.label1.TabIndex = 185;
            this.label1.Text = "B :";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(165, 273);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(28, 15);
            this.label5.TabIndex = 186;
            this.label5.Text = "Sp :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(165, 301);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 15);
            this.label7.TabIndex = 187;
            this.label7.Text = "Ng :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label8.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label8.Location = new System.Drawing.Point(165, 329);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(28, 15);
            this.label8.TabIndex = 188;
            this.label8.Text = "Nd :";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // frmPropsPorecze
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 437);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numWysBalustrady);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.chkUryjLiniePoPoreczami);
            this.Controls.Add(this.lblSzerWswietle);
            this.Controls.Add(this.numWystepDolnyPoreczy);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.numWystepGornyPoreczy);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.lblRys_WgP);
            this.Controls.Add(this.lblRys_WgL);
            this.Controls.Add(this.lblRys_WdP);
            this.Controls.Add(this.lblRys_WdL);
            this.Controls.Add(this.numOdstepOdKrawPoreczy);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lblRys_AP);
            this.Controls.Add(this.lblRys_AL);
            this.Controls.Add(this.chkPokazPor_P);
            this.Controls.Add(this.chkPokazPor_L);
            this.Controls.Add(this.lblRys_SP);
            this.Controls.Add(this.lblRys_SL);
            this.Controls.Add(this.picPorecze);
            this.Controls.Add(this.numGrubPoreczy);
            this.Controls.Add(this.lblGruboscPoreczy);
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPropsPorecze";
            this.Text = "Poręcze";
            ((System.ComponentModel.ISupportInitialize)(this.numWysBalustrady)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWystepDolnyPoreczy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numWystepGornyPoreczy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOdstepOdKrawPoreczy)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPorecze)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGrubPoreczy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        internal Label label5;
        internal Label label1;
        private PictureBox picPorecze;
        private NumericUpDown numGrubPoreczy;
        internal Label lblGruboscPoreczy;
        /// <summary>
        /// DoPage reads this stair model and every handler writes to it. Only the constructor and
        /// SetData replace it.
        /// </summary>
        private Schody2D data;
        /// <summary>
        /// This is captured once in the constructor and returned by GetDefaultSize.
        /// </summary>
        private Size myDefaultSize;
        internal Label label7;
        internal Label label8;
    }
}
