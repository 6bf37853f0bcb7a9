/*
 * Hosts two docked sub-forms, one for L-shaped stairs with a landing and one for L-shaped winder
 * stairs, and shows whichever matches the shared stairs data. The Load handler creates and docks
 * both sub-forms in a fixed order, so their positions in the form and size lists act as indexes.
 * Clicking a radio button writes the chosen type into the data and raises Changed. The host then
 * calls DoPage, which syncs images, enabled state and visibility, and forwards DoPage to the
 * visible sub-form. Changed events from the sub-forms are passed on through this form's own
 * Changed event.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using GarbeLor;
using SP_Data;
using dkWinControlsLib;

namespace SP_Forms
{
    /// <summary>
    /// Wyświetla panel konstrukcyjny dla schodów typu L z wyborem podtypu: ze spocznikiem lub zabiegowe.
    /// </summary>
    public partial class frmPropsKonstr_L : Form, IDockableForm
    {
        #region Fields

        /// <summary>
        /// Docked sub-forms in the order of GetPanelNames: index 0 is the landing form, index 1 the
        /// winder form; DoPage and GetDefaultSize depend on that order.
        /// </summary>
        private System.Collections.Generic.List<System.Windows.Forms.Form> liDockedForms = new System.Collections.Generic.List<System.Windows.Forms.Form>();
        /// <summary>
        /// Each sub-form's size as it was before docking, at the same index as liDockedForms.
        /// </summary>
        private System.Collections.Generic.List<System.Drawing.Size> liDockedFormsDefSizes = new System.Collections.Generic.List<System.Drawing.Size>();
        private System.Drawing.Size myDefaultSize;

        private GarbeLor.Schody2D data;
        /// <summary>
        /// Last direction applied to the radio images; it starts at the enum's default value, so if
        /// the data already has that direction, the first DoPage keeps the left-hand images set in
        /// the designer.
        /// </summary>
        private enKierunekBiegu kierunekBieguBackup;
        /// <summary>
        /// Starts at a non-L type so the first DoPage sees a change and hides both docked forms
        /// before showing one.
        /// </summary>
        private enTypSchodow typSchodowBackup = enTypSchodow.I_BezSpocznika;
        #endregion

        public event System.EventHandler Changed;

        public frmPropsKonstr_L(GarbeLor.Schody2D myData)
        {
            InitializeComponent();
            this.data = myData;
            // Captured after InitializeComponent, so it holds the designer size; GetDefaultSize
            // returns it when the type is neither L variant.
            this.myDefaultSize = this.Size;
        }

        #region Event handlers

        private void frmPropsKonstr_L_Load(object sender, System.EventArgs e)
        {
            // Docking happens on Load, so DoPage and GetDefaultSize, which index the lists
            // directly, need Load to have run first.
            DockForms();
        }

        #region DOCK

        private System.Collections.Generic.List<System.Collections.DictionaryEntry> GetPanelNames()
        {
            var comboNames = new System.Collections.Generic.List<System.Collections.DictionaryEntry>();
            comboNames.Add(new System.Collections.DictionaryEntry("panSpocznik", "Spocznik"));
            comboNames.Add(new System.Collections.DictionaryEntry("panZabieg", "Zabieg"));
            return comboNames;
        }

        private void DockForms()
        {
            var comboNames = GetPanelNames();

            System.Windows.Forms.Form myForm = null;

            foreach (System.Collections.DictionaryEntry supportedType in comboNames)
            {
                switch (supportedType.Key.ToString())
                {
                    case "panSpocznik":
                        myForm = new frmPropsKonstr_L_Spocznik(data);
                        break;
                    case "panZabieg":
                        myForm = new frmPropsKonstr_L_Zabieg(data);
                        break;
                    default:
                        // Keys without a matching form are skipped and add nothing to either list,
                        // so the two lists keep the same indexes.
                        continue;
                }

                myForm.Name = supportedType.Key.ToString();
                myForm.Text = supportedType.Value.ToString();

                // Pobranie wymiaru lokalnego obiektu, aby ten po dokowaniu zachował domyślny rozmiar.
                liDockedFormsDefSizes.Add(myForm.Size);

                try
                {
                    ((IDockableForm)(object)myForm).Changed += new System.EventHandler(DockedForm_Changed);
                }
                catch
                {
                }

                // The size was recorded before this call, so the docked form's own default size is
                // kept whatever docking does to it.
                cUtilities.DockWinInControl(myForm, this);
                myForm.Visible = false;
                this.liDockedForms.Add(myForm);
            }
        }

        #endregion DOCK

        private void DockedForm_Changed(object sender, System.EventArgs e)
        {
            this.OnChanged(e);
        }

        /// <summary>
        /// Shared by both radio buttons; only a checked button updates the type and raises Changed,
        /// and the controls are refreshed later by DoPage, not here.
        /// </summary>
        private void radSpoczZab_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.RadioButton radio = (System.Windows.Forms.RadioButton)sender;
            if (radio.Checked)
            {
                if (radio.Equals(this.radSpocznik))
                {
                    this.data.TypSchodow = enTypSchodow.L_ZeSpocznikiem;
                }
                if (radio.Equals(this.radZabieg))
                {
                    this.data.TypSchodow = enTypSchodow.L_Zabiegowe;
                }
                this.OnChanged(e);
            }
        }
        #endregion Event handlers

        /// <summary>
        /// Aktualizuje stan kontrolek.
        /// </summary>
        private void DoPage()
        {
            // The cast requires the data to be a SP_Data.Schody_L.
            SP_Data.Schody_L schodyL = (SP_Data.Schody_L)this.data;
            if (schodyL.KierunekBiegu != this.kierunekBieguBackup)
            {
                switch (schodyL.KierunekBiegu)
                {
                    case enKierunekBiegu.Lewoskretne:
                        this.radSpocznik.ImageList = this.imgWyborLewo;
                        this.radZabieg.ImageList = this.imgWyborLewo;
                        break;
                    case enKierunekBiegu.Prawoskretne:
                        this.radSpocznik.ImageList = this.imgWyborPrawo;
                        this.radZabieg.ImageList = this.imgWyborPrawo;
                        break;
                }
                this.kierunekBieguBackup = schodyL.KierunekBiegu;
            }

            // Winder stairs need at least four steps, e.g. 3 steps disables the winder button and
            // 4 enables it; the current type is not changed here.
            if (this.data.LiczbaStopni < 4)
            {
                this.radZabieg.Enabled = false;
            }
            else
            {
                this.radZabieg.Enabled = true;
            }

            if (this.typSchodowBackup != this.data.TypSchodow)
            {
                // When the type changes, every docked form is hidden, so only the one picked below
                // is visible.
                foreach (System.Windows.Forms.Form dockedForm in this.liDockedForms)
                {
                    dockedForm.Visible = false;
                }
                this.typSchodowBackup = this.data.TypSchodow;
            }

            // Checked is set only when it differs, and BackColor marks the active button; the
            // matching docked form is then refreshed through its own DoPage.
            switch (this.data.TypSchodow)
            {
                case enTypSchodow.L_ZeSpocznikiem:
                    if (!this.radSpocznik.Checked)
                    {
                        this.radSpocznik.Checked = true;
                    }
                    this.lblTypSchodow_L.Text = "Ze spocznikiem";
                    this.liDockedForms[0].Visible = true;
                    this.radSpocznik.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                    this.radZabieg.BackColor = System.Drawing.SystemColors.Control;
                    ((IDockableForm)(object)this.liDockedForms[0]).DoPage();
                    break;
                case enTypSchodow.L_Zabiegowe:
                    if (!this.radZabieg.Checked)
                    {
                        this.radZabieg.Checked = true;
                    }
                    this.lblTypSchodow_L.Text = "Zabiegowe";
                    this.liDockedForms[1].Visible = true;
                    this.radZabieg.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                    this.radSpocznik.BackColor = System.Drawing.SystemColors.Control;
                    ((IDockableForm)(object)this.liDockedForms[1]).DoPage();
                    break;
            }
        }

        /// <summary>
        /// Domyślny rozmiar okna zależny od typu.
        /// </summary>
        /// <returns>Domyślny rozmiar formy.</returns>
        public System.Drawing.Size GetDefaultSize()
        {
            switch (this.data.TypSchodow)
            {
                case enTypSchodow.L_ZeSpocznikiem:
                    // Height adds Padding.Top (101 in the designer) to make room for the controls
                    // above the docked form, e.g. a 250×200 sub-form gives 250×301.
                    this.myDefaultSize = new System.Drawing.Size(this.liDockedFormsDefSizes[0].Width, this.liDockedFormsDefSizes[0].Height + this.Padding.Top);
                    break;
                case enTypSchodow.L_Zabiegowe:
                    this.myDefaultSize = new System.Drawing.Size(this.liDockedFormsDefSizes[1].Width, this.liDockedFormsDefSizes[1].Height + this.Padding.Top);
                    break;
            }
            // For any other type, this returns the last stored size.
            return this.myDefaultSize;
        }

        /// <summary>
        /// Domyślna nazwa formy.
        /// </summary>
        /// <returns>Nazwa.</returns>
        public string GetDefaultName()
        {
            return this.Text;
        }

        /// <summary>
        /// Aktualizuje stan kontrolek.
        /// </summary>
        void IDockableForm.DoPage()
        {
            this.DoPage();
        }

        public GarbeLor.Schody2D GetData()
        {
            return this.data;
        }

        public void SetData(GarbeLor.Schody2D value)
        {
            this.data = value;
            // Passes the new data object to each docked form so they all work on the same object;
            // DoPage is not called here.
            foreach (System.Windows.Forms.Form dockedForm in this.liDockedForms)
            {
                try
                {
                    ((IDockableForm)(object)dockedForm).SetData(value);
                }
                catch
                {
                }
            }
        }

        protected virtual void OnChanged(System.EventArgs e)
        {
            // Copying to a local keeps the null check and the call on the same delegate even if a
            // handler is removed in between.
            System.EventHandler handler = this.Changed;
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
