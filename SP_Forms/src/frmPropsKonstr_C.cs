/*
 * Lets the user pick one of four stair layouts, each a pair of Spocznik and Zabieg parts, and
 * shows a docked sub-form for the part on the selected lower or upper tab. On Load, DockForms
 * creates one Spocznik form and one Zabieg form, docks them hidden inside this form and records
 * the sizes they were built with. The host then calls DoPage, which enables the layout buttons by
 * LiczbaStopni, matches the button images to KierunekBiegu, and shows and refreshes the right
 * docked form. It also calls GetDefaultSize to size the host around that form. The layout buttons
 * and the tabs write TypSchodow, selSpocznik and selZabieg into the shared Schody2D object and
 * raise Changed, and Changed from either docked form is passed on with this form as sender.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;


namespace SP_Forms
{
    /// <summary>
    /// Summary description for frmPropsKonstr.
    /// </summary>
    public class frmPropsKonstr_C : System.Windows.Forms.Form, IDockableForm
    {
        /// <summary>
        /// Stair model that this form and both docked forms work on; SetData replaces it in all of
        /// them. DoPage casts it to SP_Data.Schody_C, so a Schody2D of any other type makes that
        /// cast throw InvalidCastException.
        /// </summary>
        private GarbeLor.Schody2D data;
        // -----------------------------------
        List<Form> liDockedForms = new List<Form>();
        /// <summary>
        /// Last result of GetDefaultSize, kept between calls so that a case the switch does not
        /// match returns the previous size.
        /// </summary>
        private Size myDefaultSize;

        /// <summary>
        /// Direction last applied to the layout button images, kept between DoPage calls.
        /// </summary>
        GarbeLor.enKierunekBiegu kierunekBieguBackup;
        /// <summary>
        /// Layout seen by the previous DoPage; when it differs, DoPage hides every docked form
        /// before showing the one for the new layout.
        /// </summary>
        private GarbeLor.enTypSchodow typSchodowBackup = default(GarbeLor.enTypSchodow);
        /// <summary>
        /// Tab index seen by the previous DoPage. It is updated only when the layout is unchanged,
        /// so after a layout change it can differ from the real tab, which costs one extra hide and
        /// show on the next call.
        /// </summary>
        private int selectedTabDolnyGornyBackup;
        /// <summary>
        /// Holds each docked form's size as recorded in DockForms before the form is docked.
        /// GetDefaultSize reads these values, not the forms' current sizes.
        /// </summary>
        List<Size> liDockedFormsDefSizes = new List<Size>();

        /// <summary>
        /// myData is stored as it is and later handed to both docked forms in DockForms.
        /// </summary>
        public frmPropsKonstr_C(GarbeLor.Schody2D myData)
        {
            // Must come before the size capture below, because this.Size comes from the ClientSize
            // set in InitializeComponent.
            InitializeComponent();
            //
            data = myData;

            // This is the fallback that GetDefaultSize returns until a known layout replaces it.
            myDefaultSize = this.Size;
        }

        private void frmPropsKonstr_C_Load(object sender, EventArgs e)
        {
            // Docked panels are created on Load, not in the constructor. DoPage and GetDefaultSize
            // index liDockedForms and liDockedFormsDefSizes, so Load must have run before either
            // is called.
            DockForms();
        }
        // ----------------------------------------------------------------------
        #region Implementation of IDockableForm
        // ----------------------------------------------------------------------
        void IDockableForm.DoPage() { DoPage(); }
        /// <summary>
        /// Refreshes the page from data in four stages: enabling the buttons by step count,
        /// choosing the image list by direction, hiding the docked forms on a layout or tab change,
        /// and a per-layout switch that shows one docked form and calls its DoPage. The tab and
        /// Click handlers do not call this method, so their effect shows only when the host calls
        /// DoPage again.
        /// </summary>
        private void DoPage()
        {
            // This first block uses thresholds of 7 and 5 steps, but radZabZab is set again
            // further down with a threshold of 6. With 6 steps, for example, it is disabled here,
            // and the later check enables it, which is the final state.
            if (data.LiczbaStopni < 7)
            {
                if (data.LiczbaStopni < 5)
                {
                    radSpoczSpocz.Enabled = true;
                    radSpoczZab.Enabled = false;
                    radZabSpocz.Enabled = false;
                    radZabZab.Enabled = false;
                }
                else
                {
                    radSpoczSpocz.Enabled = true;
                    radSpoczZab.Enabled = true;
                    radZabSpocz.Enabled = true;
                    radZabZab.Enabled = false;
                }
            }
            else
            {
                radSpoczSpocz.Enabled = true;
                radSpoczZab.Enabled = true;
                radZabSpocz.Enabled = true;
                radZabZab.Enabled = true;
            }

            // Image lists are swapped only when the direction differs from the one applied last.
            // The field starts at the enum's default value, while the designer starts every button
            // on imgWyborLewo. Each button keeps its ImageIndex, so both lists must hold the four
            // layouts in the same order. A direction other than Lewo or Prawo leaves the lists as
            // they are but is still recorded.
            if (((SP_Data.Schody_C)data).KierunekBiegu != kierunekBieguBackup)
            {
                switch (((SP_Data.Schody_C)data).KierunekBiegu)
                {
                    case GarbeLor.enKierunekBiegu.Lewoskretne:
                        radSpoczSpocz.ImageList = imgWyborLewo;
                        radSpoczZab.ImageList = imgWyborLewo;
                        radZabSpocz.ImageList = imgWyborLewo;
                        radZabZab.ImageList = imgWyborLewo;
                        break;
                    case GarbeLor.enKierunekBiegu.Prawoskretne:
                        radSpoczSpocz.ImageList = imgWyborPrawo;
                        radSpoczZab.ImageList = imgWyborPrawo;
                        radZabSpocz.ImageList = imgWyborPrawo;
                        radZabZab.ImageList = imgWyborPrawo;
                        break;
                }
                kierunekBieguBackup = ((SP_Data.Schody_C)data).KierunekBiegu;
            }
            // ----------
            if (data.LiczbaStopni < 6)
            {
                // These checks run after the block above and decide the final state: Zabieg +
                // Zabieg needs at least 6 steps, the two mixed layouts need at least 5, and
                // Spocznik + Spocznik is always available.
                radZabZab.Enabled = false;
            }
            else
            {
                radZabZab.Enabled = true;
            }
            // For 5 steps, radZabZab stays disabled from the check above, and both mixed buttons
            // are enabled here.
            if (data.LiczbaStopni < 5)
            {
                radSpoczZab.Enabled = false;
                radZabSpocz.Enabled = false;
            }
            else
            {
                radSpoczZab.Enabled = true;
                radZabSpocz.Enabled = true;
            }

            // --------------
            if (typSchodowBackup != data.TypSchodow)
            {
                // Panels are hidden only when the layout or the tab has changed since the last
                // call, and the switch below then shows exactly one. Otherwise the panel already
                // showing stays. typSchodowBackup starts as UNDEFINED, so the first call always
                // hides them.
                foreach (Form f in liDockedForms)
                {
                    f.Visible = false;
                }
                typSchodowBackup = data.TypSchodow;
            }
            else if (selectedTabDolnyGornyBackup != this.tabControlSpoczZab.SelectedIndex)
            {
                foreach (Form f in liDockedForms)
                {
                    f.Visible = false;
                }
                selectedTabDolnyGornyBackup = this.tabControlSpoczZab.SelectedIndex;
            }

            // In the two mixed layouts the docked form is chosen by SelectedTab. When neither tab
            // is selected, no form is shown, and after a hide every form stays hidden.
            switch (data.TypSchodow)
            {
                // Setting Checked from code raises CheckedChanged but not Click, so the check
                // below does not run the Click handler again or raise Changed.
                case GarbeLor.enTypSchodow.C_SpocznikSpocznik:
                    // Keeps the checked button in step with TypSchodow when the layout was set
                    // somewhere other than by clicking here.
                    if (!radSpoczSpocz.Checked) radSpoczSpocz.Checked = true;

                    lblTypSchodow_C.Text = "Spocznik + Spocznik";
                    tabControlSpoczZab.TabPages[0].Text = "Spocznik dolny";
                    tabControlSpoczZab.TabPages[1].Text = "Spocznik górny";
                    // Both tabs of this layout show the same Spocznik panel; only selSpocznik, set
                    // in the tab handler, tells them apart.
                    liDockedForms[0].Visible = true;

                    // Only the active layout's button gets GradientActiveCaption, and the other
                    // three are reset to Control. The highlight therefore follows TypSchodow even
                    // when the layout was changed outside this form.
                    radSpoczSpocz.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                    radSpoczZab.BackColor = SystemColors.Control;
                    radZabSpocz.BackColor = SystemColors.Control;
                    radZabZab.BackColor = System.Drawing.SystemColors.Control;

                    ((IDockableForm) liDockedForms[0]).DoPage();
                    break;
                case GarbeLor.enTypSchodow.C_SpocznikZabieg:
                    if (!radSpoczZab.Checked) radSpoczZab.Checked = true;

                    lblTypSchodow_C.Text = "Spocznik + Zabieg";
                    tabControlSpoczZab.TabPages[0].Text = "Spocznik dolny";
                    tabControlSpoczZab.TabPages[1].Text = "Zabieg górny";

                    // In this layout the lower tab is the landing, so it shows the Spocznik panel
                    // (index 0) and the upper tab shows the Zabieg panel (index 1).
                    if (tabControlSpoczZab.SelectedTab == tabSpoczZab_Dolny)
                    {
                        liDockedForms[0].Visible = true;
                        ((IDockableForm) liDockedForms[0]).DoPage();
                    }
                    else if (tabControlSpoczZab.SelectedTab == tabSpoczZab_Gorny)
                    {
                        liDockedForms[1].Visible = true;
                        ((IDockableForm) liDockedForms[1]).DoPage();
                    }                    

                    radSpoczSpocz.BackColor = System.Drawing.SystemColors.Control;
                    radSpoczZab.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                    radZabSpocz.BackColor = System.Drawing.SystemColors.Control;
                    radZabZab.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case GarbeLor.enTypSchodow.C_ZabiegSpocznik:
                    if (!radZabSpocz.Checked) radZabSpocz.Checked = true;

                    lblTypSchodow_C.Text = "Zabieg + Spocznik";
                    tabControlSpoczZab.TabPages[0].Text = "Zabieg dolny";
                    tabControlSpoczZab.TabPages[1].Text = "Spocznik górny";

                    // This is the reverse of Spocznik + Zabieg: the lower tab shows the Zabieg
                    // panel (index 1) and the upper tab the Spocznik panel (index 0).
                    if (tabControlSpoczZab.SelectedTab == tabSpoczZab_Dolny)
                    {
                        liDockedForms[1].Visible = true;
                        ((IDockableForm) liDockedForms[1]).DoPage();
                    }
                    else if (tabControlSpoczZab.SelectedTab == tabSpoczZab_Gorny)
                    {
                        liDockedForms[0].Visible = true;
                        ((IDockableForm) liDockedForms[0]).DoPage();
                    }

                    radSpoczSpocz.BackColor = System.Drawing.SystemColors.Control;
                    radSpoczZab.BackColor = System.Drawing.SystemColors.Control;
                    radZabSpocz.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
                    radZabZab.BackColor = System.Drawing.SystemColors.Control;
                    break;
                case GarbeLor.enTypSchodow.C_ZabiegZabieg:
                    if (!radZabZab.Checked) radZabZab.Checked = true;

                    lblTypSchodow_C.Text = "Zabieg + Zabieg";
                    tabControlSpoczZab.TabPages[0].Text = "Zabieg dolny";
                    tabControlSpoczZab.TabPages[1].Text = "Zabieg górny";
                    // Both tabs of this layout show the same Zabieg panel; only selZabieg, set in
                    // the tab handler, tells them apart.
                    liDockedForms[1].Visible = true;

                    radSpoczSpocz.BackColor = System.Drawing.SystemColors.Control;
                    radSpoczZab.BackColor = System.Drawing.SystemColors.Control;
                    radZabSpocz.BackColor = System.Drawing.SystemColors.Control;
                    radZabZab.BackColor = System.Drawing.SystemColors.GradientActiveCaption;

                    ((IDockableForm)liDockedForms[1]).DoPage();
                    break;
                // For any other TypSchodow, no button, label or tab title is changed and no docked
                // form is shown.
                default:
                    break;
            }
        }
        /// <summary>
        /// Chooses the docked form the same way DoPage does: index 0 for a Spocznik tab and 1 for a
        /// Zabieg tab. The width is that form's built width alone. The result is also stored in
        /// myDefaultSize.
        /// </summary>
        public Size GetDefaultSize()
        {
            switch (data.TypSchodow)
            {
                case GarbeLor.enTypSchodow.C_SpocznikSpocznik:
                    // Padding.Top (146) keeps room for the layout buttons and the tab strip above
                    // the docked panel. For example, a panel built at 260 x 300 gives 260 x 446.
                    myDefaultSize = new System.Drawing.Size(liDockedFormsDefSizes[0].Width, liDockedFormsDefSizes[0].Height + this.Padding.Top);
                    break;
                case GarbeLor.enTypSchodow.C_SpocznikZabieg:
                    if (tabControlSpoczZab.SelectedTab == tabSpoczZab_Dolny)
                    {
                        myDefaultSize = new System.Drawing.Size(liDockedFormsDefSizes[0].Width, liDockedFormsDefSizes[0].Height + this.Padding.Top);
                    }
                    else if (tabControlSpoczZab.SelectedTab == tabSpoczZab_Gorny)
                    {
                        myDefaultSize = new System.Drawing.Size(liDockedFormsDefSizes[1].Width, liDockedFormsDefSizes[1].Height + this.Padding.Top);
                    }
                    break;
                case GarbeLor.enTypSchodow.C_ZabiegSpocznik:
                    if (tabControlSpoczZab.SelectedTab == tabSpoczZab_Dolny)
                    {
                        myDefaultSize = new System.Drawing.Size(liDockedFormsDefSizes[1].Width, liDockedFormsDefSizes[1].Height + this.Padding.Top);
                    }
                    else if (tabControlSpoczZab.SelectedTab == tabSpoczZab_Gorny)
                    {
                        myDefaultSize = new System.Drawing.Size(liDockedFormsDefSizes[0].Width, liDockedFormsDefSizes[0].Height + this.Padding.Top);
                    }
                    break;
                case GarbeLor.enTypSchodow.C_ZabiegZabieg:
                    myDefaultSize = new System.Drawing.Size(liDockedFormsDefSizes[1].Width, liDockedFormsDefSizes[1].Height + this.Padding.Top);
                    break;
                default:
                    break;
            }
            // For a layout not listed, or a mixed layout with no tab selected, the previous value
            // is returned. Before any known layout is seen, that is the form's own size from the
            // constructor.
            return myDefaultSize;
        }
        /// <summary>
        /// Returns the caption set in InitializeComponent, unless Text is changed later.
        /// </summary>
        public string GetDefaultName() { return this.Text; }
        #endregion
        // ----------------------------------------------------------------------
        #region Managing Forms' Panel
        List<DictionaryEntry> GetPanelNames()
        {
            // Each key selects the form type in DockForms and becomes that form's Name, and each
            // value becomes its Text.
            List<DictionaryEntry> panels = new List<DictionaryEntry>();
            panels.Add(new DictionaryEntry("panSpocznik", "Spocznik"));
            panels.Add(new DictionaryEntry("panZabieg", "Zabieg"));

            return panels;
        }
        void DockForms()
        {
            // The order of this list fixes the indexes used everywhere else: 0 is the Spocznik
            // panel and 1 the Zabieg panel, in both liDockedForms and liDockedFormsDefSizes.
            // Reordering it swaps the panels in DoPage and GetDefaultSize.
            List<DictionaryEntry> panels = GetPanelNames();
            Form f = null;
            foreach (DictionaryEntry panel in panels)
            {
                // The keys compared here must match the ones in GetPanelNames exactly.
                switch (panel.Key.ToString())
                {
                    case "panSpocznik":
                        f = new frmPropsKonstr_C_Spocznik(data);
                        break;
                    case "panZabieg":
                        f = new frmPropsKonstr_C_Zabieg(data);
                        break;
                }
                // ustaw nazwę
                f.Name = panel.Key.ToString();
                f.Text = panel.Value.ToString();
                // The size is stored at the same index as the form in liDockedForms, and
                // GetDefaultSize reads it from here.
                liDockedFormsDefSizes.Add(f.Size);
                // The cast throws InvalidCastException for a form that does not implement
                // IDockableForm. The empty catch lets such a form still be docked, only without
                // forwarding Changed.
                try
                {
                    ((IDockableForm)f).Changed += DockedForm_Changed;
                }
                catch { }
                // doking
                cUtilities.DockWinInControl(f, this);
                // hide
                f.Visible = false;
                // dodaj do listy dockowanych
                liDockedForms.Add(f);
            }
        }
        /// <summary>
        /// Only docked forms whose Changed subscription succeeded in DockForms reach this handler.
        /// </summary>
        void DockedForm_Changed(object sender, EventArgs e)
        {
            // Re-raises the event with this form as sender, so listeners see one source of Changed
            // for the whole set of panels.
            this.OnChanged(e);
        }
        #endregion
        // ----------------------------------------------------------------------
        #region IDockableForm Members
        public event System.EventHandler Changed;
        /// <summary>
        /// Returns the object currently held, including any TypSchodow, selSpocznik and selZabieg
        /// values written by the handlers below.
        /// </summary>
        public GarbeLor.Schody2D GetData()
        {
            return data;
        }
        /// <summary>
        /// Replaces the object here and in each docked form, but does not call DoPage or raise
        /// Changed, so the page shows the new data only after the host calls DoPage. If this runs
        /// before Load, liDockedForms is still empty, and the forms built later in DockForms take
        /// the new data from the field.
        /// </summary>
        public void SetData(GarbeLor.Schody2D value)
        {
            data = value;
            foreach (Form f in liDockedForms)
            {
                // As in DockForms, a docked form that is not an IDockableForm is skipped.
                try { ((IDockableForm)f).SetData(value); }
                catch { }
            }
        }
        #endregion
        // ----------------------------------------------------------------------
        #region Raise Events Section
        protected virtual void OnChanged(EventArgs e)
        {
            // The sender is always this form, whether the change came from the tabs, the layout
            // buttons or a docked form.
            if (Changed != null) Changed(this, e);
        }
        #endregion
        // ----------------------------------------------------------------------
        private void tabControlSpoczZab_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each layout numbers its tabs in its own way. Spocznik + Spocznik sets selSpocznik to
            // 0 or 1. Spocznik + Zabieg sets selSpocznik 2 (lower) or selZabieg 0 (upper). Zabieg
            // + Spocznik sets selZabieg 1 (lower) or selSpocznik 3 (upper). Zabieg + Zabieg sets
            // selZabieg 2 or 3. Whichever kind is not on the chosen tab gets -1.
            switch (data.TypSchodow)
            {
                case GarbeLor.enTypSchodow.C_SpocznikSpocznik:
                    // For example, picking the upper tab (index 1) in this layout sets selSpocznik
                    // to 1 and selZabieg to -1.
                    data.selSpocznik = tabControlSpoczZab.SelectedIndex == 0 ? 0 : 1;
                    data.selZabieg = -1;
                    break;
                case GarbeLor.enTypSchodow.C_SpocznikZabieg:
                    data.selSpocznik = tabControlSpoczZab.SelectedIndex == 0 ? 2 : -1;
                    data.selZabieg = tabControlSpoczZab.SelectedIndex == 1 ? 0 : -1;
                    break;
                case GarbeLor.enTypSchodow.C_ZabiegSpocznik:
                    data.selSpocznik = tabControlSpoczZab.SelectedIndex == 1 ? 3 : -1;
                    data.selZabieg = tabControlSpoczZab.SelectedIndex == 0 ? 1 : -1;
                    break;
                case GarbeLor.enTypSchodow.C_ZabiegZabieg:
                    data.selSpocznik = -1;
                    data.selZabieg = tabControlSpoczZab.SelectedIndex == 0 ? 2 : 3;
                    break;
                default:
                    break;
            }
            // Raised even when the layout matches no case. This handler does not call DoPage, so
            // showing the other docked form waits for the host's next DoPage.
            OnChanged(e);
        }

        /// <summary>
        /// This Click handler is shared by all four layout buttons. Only the button that ends up
        /// checked updates TypSchodow and raises Changed.
        /// </summary>
        private void radSpoczSpocz_Click(object sender, EventArgs e)
        {
            // wersja dla zwykłego radiobutton
            RadioButton rad = (RadioButton)sender;

            // zwykły radio button
            if (rad.Checked)
            {
                if (rad.Equals(radSpoczSpocz))
                {
                    // Only TypSchodow is written here. selSpocznik and selZabieg keep the values
                    // from the previous layout until the tab selection changes.
                    data.TypSchodow = GarbeLor.enTypSchodow.C_SpocznikSpocznik;
                }
                if (rad.Equals(radSpoczZab))
                {
                    data.TypSchodow = GarbeLor.enTypSchodow.C_SpocznikZabieg;
                }
                if (rad.Equals(radZabSpocz))
                {
                    data.TypSchodow = GarbeLor.enTypSchodow.C_ZabiegSpocznik;
                }
                if (rad.Equals(radZabZab))
                {
                    data.TypSchodow = GarbeLor.enTypSchodow.C_ZabiegZabieg;
                }

                // Raised on every click that leaves the button checked, including a click on the
                // button that was already selected, which writes the same TypSchodow again.
                OnChanged(e);
            }
        }
        // ----------------------------------------------------------------------
        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Images 0 to 3 match the ImageIndex of radSpoczSpocz, radSpoczZab, radZabSpocz and
        /// radZabZab, in that order.
        /// </summary>
        internal System.Windows.Forms.ImageList imgWyborLewo;
        /// <summary>
        /// Holds the same four layouts at the same indexes as imgWyborLewo, so DoPage can swap
        /// lists without touching ImageIndex.
        /// </summary>
        internal System.Windows.Forms.ImageList imgWyborPrawo;
        internal System.Windows.Forms.Label lblWyborKonfiguracji_C;
        internal System.Windows.Forms.Panel panKonfig_C;
        internal dkWinControlsLib.dkColoredRadioButton radZabSpocz;
        internal dkWinControlsLib.dkColoredRadioButton radSpoczSpocz;
        internal dkWinControlsLib.dkColoredRadioButton radZabZab;
        internal dkWinControlsLib.dkColoredRadioButton radSpoczZab;
        internal System.Windows.Forms.ImageList imgWyborLewo_bcp;
        internal System.Windows.Forms.ImageList imgWyborPrawo_bcp;
        internal System.Windows.Forms.Label lblTypSchodow_C;
        private System.Windows.Forms.TabPage tabSpoczZab_Dolny;
        private System.Windows.Forms.TabPage tabSpoczZab_Gorny;
        /// <summary>
        /// Only the tab strip is visible, 22 pixels high at y = 120. Its bottom edge at 142 sits
        /// just above the form's Padding.Top of 146.
        /// </summary>
        public System.Windows.Forms.TabControl tabControlSpoczZab;

        /// <summary>
        /// components owns the four ImageLists created with it in InitializeComponent, and
        /// base.Dispose releases the form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the starting state that DoPage compares against: radSpoczSpocz checked, all four
        /// buttons on imgWyborLewo with ImageIndex 0 to 3, and tab 0 selected. All four buttons
        /// share radSpoczSpocz_Click as their Click handler, and Padding.Top is 146.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPropsKonstr_C));
            this.imgWyborLewo = new System.Windows.Forms.ImageList(this.components);
            this.imgWyborPrawo = new System.Windows.Forms.ImageList(this.components);
            this.lblWyborKonfiguracji_C = new System.Windows.Forms.Label();
            this.panKonfig_C = new System.Windows.Forms.Panel();
            this.lblTypSchodow_C = new System.Windows.Forms.Label();
            this.radZabSpocz = new dkWinControlsLib.dkColoredRadioButton();
            this.radSpoczSpocz = new dkWinControlsLib.dkColoredRadioButton();
            this.radZabZab = new dkWinControlsLib.dkColoredRadioButton();
            this.radSpoczZab = new dkWinControlsLib.dkColoredRadioButton();
            this.imgWyborLewo_bcp = new System.Windows.Forms.ImageList(this.components);
            this.imgWyborPrawo_bcp = new System.Windows.Forms.ImageList(this.components);
            this.tabControlSpoczZab = new System.Windows.Forms.TabControl();
            this.tabSpoczZab_Dolny = new System.Windows.Forms.TabPage();
            this.tabSpoczZab_Gorny = new System.Windows.Forms.TabPage();
            this.panKonfig_C.SuspendLayout();
            this.tabControlSpoczZab.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgWyborLewo
            // 
            this.imgWyborLewo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgWyborLewo.ImageStream")));
            this.imgWyborLewo.TransparentColor = System.Drawing.Color.Transparent;
            this.imgWyborLewo.Images.SetKeyName(0, "C - lewo - spocznik spocznik.PNG");
            this.imgWyborLewo.Images.SetKeyName(1, "C - lewo - spocznik zabieg.png");
            this.imgWyborLewo.Images.SetKeyName(2, "C - lewo - zabieg spocznik.PNG");
            this.imgWyborLewo.Images.SetKeyName(3, "C - lewo - zabieg zabieg.png");
            // 
            // imgWyborPrawo
            // 
            this.imgWyborPrawo.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgWyborPrawo.ImageStream")));
            this.imgWyborPrawo.TransparentColor = System.Drawing.Color.Transparent;
            this.imgWyborPrawo.Images.SetKeyName(0, "C - prawo - spocznik spocznik.PNG");
            this.imgWyborPrawo.Images.SetKeyName(1, "C - prawo - spocznik zabieg.PNG");
            this.imgWyborPrawo.Images.SetKeyName(2, "C - prawo - zabieg spocznik.PNG");
            this.imgWyborPrawo.Images.SetKeyName(3, "C - prawo - zabieg zabieg.PNG");
            // 
            // lblWyborKonfiguracji_C
            // 
            this.lblWyborKonfiguracji_C.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblWyborKonfiguracji_C.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWyborKonfiguracji_C.Location = new System.Drawing.Point(10, 8);
            this.lblWyborKonfiguracji_C.Name = "lblWyborKonfiguracji_C";
            this.lblWyborKonfiguracji_C.Size = new System.Drawing.Size(247, 19);
            this.lblWyborKonfiguracji_C.TabIndex = 77;
            this.lblWyborKonfiguracji_C.Text = "Typ schodów:";
            this.lblWyborKonfiguracji_C.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // panKonfig_C
            // 
            this.panKonfig_C.Controls.Add(this.lblTypSchodow_C);
            this.panKonfig_C.Controls.Add(this.radZabSpocz);
            this.panKonfig_C.Controls.Add(this.radSpoczSpocz);
            this.panKonfig_C.Controls.Add(this.radZabZab);
            this.panKonfig_C.Controls.Add(this.radSpoczZab);
            this.panKonfig_C.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.panKonfig_C.Location = new System.Drawing.Point(10, 30);
            this.panKonfig_C.Name = "panKonfig_C";
            this.panKonfig_C.Size = new System.Drawing.Size(247, 85);
            this.panKonfig_C.TabIndex = 0;
            // 
            // lblTypSchodow_C
            // 
            this.lblTypSchodow_C.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblTypSchodow_C.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.lblTypSchodow_C.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblTypSchodow_C.Location = new System.Drawing.Point(6, 55);
            this.lblTypSchodow_C.Name = "lblTypSchodow_C";
            this.lblTypSchodow_C.Size = new System.Drawing.Size(232, 25);
            this.lblTypSchodow_C.TabIndex = 78;
            this.lblTypSchodow_C.Text = "Spocznik + Spocznik";
            this.lblTypSchodow_C.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // radZabSpocz
            // 
            this.radZabSpocz.Appearance = System.Windows.Forms.Appearance.Button;
            this.radZabSpocz.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.radZabSpocz.ImageIndex = 2;
            this.radZabSpocz.ImageList = this.imgWyborLewo;
            this.radZabSpocz.Location = new System.Drawing.Point(129, 7);
            this.radZabSpocz.Name = "radZabSpocz";
            this.radZabSpocz.Size = new System.Drawing.Size(50, 45);
            this.radZabSpocz.TabIndex = 2;
            this.radZabSpocz.UncheckedColor = System.Drawing.SystemColors.Control;
            this.radZabSpocz.Click += new System.EventHandler(this.radSpoczSpocz_Click);
            // 
            // radSpoczSpocz
            // 
            this.radSpoczSpocz.Appearance = System.Windows.Forms.Appearance.Button;
            this.radSpoczSpocz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.radSpoczSpocz.Checked = true;
            this.radSpoczSpocz.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.radSpoczSpocz.ImageIndex = 0;
            this.radSpoczSpocz.ImageList = this.imgWyborLewo;
            this.radSpoczSpocz.Location = new System.Drawing.Point(9, 7);
            this.radSpoczSpocz.Name = "radSpoczSpocz";
            this.radSpoczSpocz.Size = new System.Drawing.Size(50, 45);
            this.radSpoczSpocz.TabIndex = 0;
            this.radSpoczSpocz.TabStop = true;
            this.radSpoczSpocz.UncheckedColor = System.Drawing.SystemColors.Control;
            this.radSpoczSpocz.UseVisualStyleBackColor = false;
            this.radSpoczSpocz.Click += new System.EventHandler(this.radSpoczSpocz_Click);
            // 
            // radZabZab
            // 
            this.radZabZab.Appearance = System.Windows.Forms.Appearance.Button;
            this.radZabZab.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.radZabZab.ImageIndex = 3;
            this.radZabZab.ImageList = this.imgWyborLewo;
            this.radZabZab.Location = new System.Drawing.Point(189, 7);
            this.radZabZab.Name = "radZabZab";
            this.radZabZab.Size = new System.Drawing.Size(50, 45);
            this.radZabZab.TabIndex = 3;
            this.radZabZab.UncheckedColor = System.Drawing.SystemColors.Control;
            this.radZabZab.Click += new System.EventHandler(this.radSpoczSpocz_Click);
            // 
            // radSpoczZab
            // 
            this.radSpoczZab.Appearance = System.Windows.Forms.Appearance.Button;
            this.radSpoczZab.CheckedColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.radSpoczZab.ImageIndex = 1;
            this.radSpoczZab.ImageList = this.imgWyborLewo;
            this.radSpoczZab.Location = new System.Drawing.Point(69, 7);
            this.radSpoczZab.Name = "radSpoczZab";
            this.radSpoczZab.Size = new System.Drawing.Size(50, 45);
            this.radSpoczZab.TabIndex = 1;
            this.radSpoczZab.UncheckedColor = System.Drawing.SystemColors.Control;
            this.radSpoczZab.Click += new System.EventHandler(this.radSpoczSpocz_Click);
            // 
            // imgWyborLewo_bcp
            // 
            this.imgWyborLewo_bcp.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgWyborLewo_bcp.ImageStream")));
            this.imgWyborLewo_bcp.TransparentColor = System.Drawing.Color.Transparent;
            this.imgWyborLewo_bcp.Images.SetKeyName(0, "");
            this.imgWyborLewo_bcp.Images.SetKeyName(1, "");
            this.imgWyborLewo_bcp.Images.SetKeyName(2, "");
            this.imgWyborLewo_bcp.Images.SetKeyName(3, "");
            // 
            // imgWyborPrawo_bcp
            // 
            this.imgWyborPrawo_bcp.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgWyborPrawo_bcp.ImageStream")));
            this.imgWyborPrawo_bcp.TransparentColor = System.Drawing.Color.Transparent;
            this.imgWyborPrawo_bcp.Images.SetKeyName(0, "");
            this.imgWyborPrawo_bcp.Images.SetKeyName(1, "");
            this.imgWyborPrawo_bcp.Images.SetKeyName(2, "");
            this.imgWyborPrawo_bcp.Images.SetKeyName(3, "");
            // 
            // tabControlSpoczZab
            // 
            this.tabControlSpoczZab.Controls.Add(this.tabSpoczZab_Dolny);
            this.tabControlSpoczZab.Controls.Add(this.tabSpoczZab_Gorny);
            this.tabControlSpoczZab.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tabControlSpoczZab.ItemSize = new System.Drawing.Size(128, 20);
            this.tabControlSpoczZab.Location = new System.Drawing.Point(10, 120);
            this.tabControlSpoczZab.Name = "tabControlSpoczZab";
            this.tabControlSpoczZab.SelectedIndex = 0;
            this.tabControlSpoczZab.Size = new System.Drawing.Size(260, 22);
            this.tabControlSpoczZab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControlSpoczZab.TabIndex = 1;
            this.tabControlSpoczZab.SelectedIndexChanged += new System.EventHandler(this.tabControlSpoczZab_SelectedIndexChanged);
            // 
            // tabSpoczZab_Dolny
            // 
            this.tabSpoczZab_Dolny.Location = new System.Drawing.Point(4, 24);
            this.tabSpoczZab_Dolny.Name = "tabSpoczZab_Dolny";
            this.tabSpoczZab_Dolny.Padding = new System.Windows.Forms.Padding(3);
            this.tabSpoczZab_Dolny.Size = new System.Drawing.Size(252, 0);
            this.tabSpoczZab_Dolny.TabIndex = 0;
            this.tabSpoczZab_Dolny.Text = "Spocznik DOLNY";
            this.tabSpoczZab_Dolny.UseVisualStyleBackColor = true;
            // 
            // tabSpoczZab_Gorny
            // 
            this.tabSpoczZab_Gorny.Location = new System.Drawing.Point(4, 24);
            this.tabSpoczZab_Gorny.Name = "tabSpoczZab_Gorny";
            this.tabSpoczZab_Gorny.Padding = new System.Windows.Forms.Padding(3);
            this.tabSpoczZab_Gorny.Size = new System.Drawing.Size(252, 0);
            this.tabSpoczZab_Gorny.TabIndex = 1;
            this.tabSpoczZab_Gorny.Text = "Spocznik GÓRNY";
            this.tabSpoczZab_Gorny.UseVisualStyleBackColor = true;
            // 
            // frmPropsKonstr_C
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(282, 159);
            this.Controls.Add(this.tabControlSpoczZab);
            this.Controls.Add(this.lblWyborKonfiguracji_C);
            this.Controls.Add(this.panKonfig_C);
            this.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPropsKonstr_C";
            this.Padding = new System.Windows.Forms.Padding(0, 146, 0, 0);
            this.Text = "Parametry - Typ C";
            this.Load += new System.EventHandler(this.frmPropsKonstr_C_Load);
            this.panKonfig_C.ResumeLayout(false);
            this.tabControlSpoczZab.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
