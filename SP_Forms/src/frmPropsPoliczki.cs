/*
 * Property panel for the stair stringers, meaning the two entries of
 * data.Policzki.PoliczkiCollection, where index 0 is the outer or left stringer and index 1 the
 * inner or right one. DoPage reads the active stringer's values from the shared Schody2D object
 * into the controls, picks the label texts and diagrams, and enables the inputs only when that
 * stringer is shown. Each edit handler writes one value back into the same object and raises
 * Changed. The tab index, copied into IndexAktywnegoPoliczka by DoPage, decides which stringer
 * every handler touches. The focus guards in the ValueChanged handlers keep DoPage's own writes to
 * the controls from being fed back as edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;

namespace SP_Forms
{
    public partial class frmPropsPoliczki : Form, IDockableForm
    {
        /// <summary>
        /// Forms that SetData passes a replaced Schody2D object on to, so they keep working on the
        /// same object as this panel.
        /// </summary>
        List<Form> liDockedForms = new List<Form>();
        List<Size> liDockedFormsDefSizes = new List<Size>();


        /// <summary>
        /// The data object is kept by reference, so every edit below changes the caller's Schody2D
        /// directly rather than a copy.
        /// </summary>
        public frmPropsPoliczki(Schody2D myData)
        {
            // To jest wymagane przez Projektanta formularzy systemu Windows.
            InitializeComponent();
            this.data = myData;
            // Taken right after InitializeComponent, so it is the designer size (282 x 624 client
            // area plus borders), before any docking host resizes the form; GetDefaultSize returns
            // it.
            myDefaultSize = this.Size;
        }


        #region DockableForm

        /// <summary>
        /// Shared stair model that both DoPage and the edit handlers read and write; SetData can
        /// replace it.
        /// </summary>
        private Schody2D data;
        private Size myDefaultSize;


        private void frmPropsPoliczki_Load(object sender, EventArgs e)
        {
            // Gives the B marker on the diagram and the slanted-distance info value the same light
            // orange background.
            lblRys_B.BackColor = Color.FromArgb(255, 204, 153);
            lblRys_Info_OdstUkosnyStopKrawDolna.BackColor = Color.FromArgb(255, 204, 153);
        }

        /// <summary>
        /// Rebuilds the page from data for the stringer on the selected tab. It has to run again
        /// after the tab, the visibility flags or the run direction change. Each
        /// NumericUpDown.Value assignment below throws ArgumentOutOfRangeException if the stored
        /// value lies outside that control's range. The thickness and notch boxes keep the default
        /// 0 to 100; A, B, C, D and the floor-joint height allow 0 to 1000000.
        /// </summary>
        private void DoPage()
        {
            
            // Writing the tab index into the model first is what lets the ValueChanged handlers
            // use IndexAktywnegoPoliczka in place of the tab control.
            data.Policzki.IndexAktywnegoPoliczka = tabControlWyborPoliczka.SelectedIndex;
            int iAktywnyNr = data.Policzki.IndexAktywnegoPoliczka;
            // Both visibility flags are read at this point, before any control is touched, because
            // the plan picture and the enabled states below depend on the pair, not only on the
            // active stringer.
            bool bPokazPolWewn = data.Policzki.PoliczkiCollection[1].Pokaz;
            bool bPokazPolZewn = data.Policzki.PoliczkiCollection[0].Pokaz;
            



            // okreslenie tekstu na zakladkach
            if (data.TypSchodow == enTypSchodow.I_BezSpocznika || data.TypSchodow == enTypSchodow.I_ZeSpocznikiem)
            {
                // Straight flights, with or without a landing, have no inner or outer side, so the
                // tabs are named left and right. The diagram letters stay fixed and only the short
                // labels beside the thickness and notch inputs follow the tab.
                tabPoliczekZewn.Text = "Lewy";
                tabPoliczekWewn.Text = "Prawy";

                if (iAktywnyNr == 0)
                {
                    lblRys_Sl.Text = "Sl";
                    lblRys_Sp.Text = "Sp";
                    lblRys_Wl.Text = "Wl";
                    lblRys_Wp.Text = "Wp";
                    lblGrubBelki_Skrot.Text = "Sl :";
                    lblWciecieNaStop_Skrot.Text = "Wl :";
                }
                else
                {
                    lblRys_Sl.Text = "Sl";
                    lblRys_Sp.Text = "Sp";
                    lblRys_Wl.Text = "Wl";
                    lblRys_Wp.Text = "Wp";
                    lblGrubBelki_Skrot.Text = "Sp :";
                    lblWciecieNaStop_Skrot.Text = "Wp :";
                }
            }
            else
            {
                // For other stair types the inner and outer sides follow the turn direction, so
                // the diagram letters are swapped between the two switch cases.
                tabPoliczekZewn.Text = "Zewnętrzny";
                tabPoliczekWewn.Text = "Wewnętrzny";


                if (iAktywnyNr == 0)
                {
                    // A KierunekBiegu value other than these two cases leaves the label texts as
                    // they were.
                    switch (data.KierunekBiegu)
                    {
                        case enKierunekBiegu.Prawoskretne:
                            lblRys_Sl.Text = "Sz";
                            lblRys_Sp.Text = "Sw";
                            lblRys_Wl.Text = "Wz";
                            lblRys_Wp.Text = "Ww";
                            lblGrubBelki_Skrot.Text = "Sz :";
                            lblWciecieNaStop_Skrot.Text = "Wz :";
                            break;

                        // With a left-turning run the outer stringer is drawn on the right-hand
                        // side of the plan, so Sz and Wz move to the right-hand labels; the input
                        // labels still say Sz and Wz because tab 0 is always the outer stringer.
                        case enKierunekBiegu.Lewoskretne:
                            lblRys_Sl.Text = "Sw";
                            lblRys_Sp.Text = "Sz";
                            lblRys_Wl.Text = "Ww";
                            lblRys_Wp.Text = "Wz";
                            lblGrubBelki_Skrot.Text = "Sz :";
                            lblWciecieNaStop_Skrot.Text = "Wz :";
                            break;
                    }
                }
                else
                {
                    switch (data.KierunekBiegu)
                    {
                        case enKierunekBiegu.Prawoskretne:
                            lblRys_Sl.Text = "Sz";
                            lblRys_Sp.Text = "Sw";
                            lblRys_Wl.Text = "Wz";
                            lblRys_Wp.Text = "Ww";
                            lblGrubBelki_Skrot.Text = "Sw :";
                            lblWciecieNaStop_Skrot.Text = "Ww :";
                            break;

                        case enKierunekBiegu.Lewoskretne:
                            lblRys_Sl.Text = "Sw";
                            lblRys_Sp.Text = "Sz";
                            lblRys_Wl.Text = "Ww";
                            lblRys_Wp.Text = "Wz";
                            lblGrubBelki_Skrot.Text = "Sw :";
                            lblWciecieNaStop_Skrot.Text = "Ww :";
                            break;
                    }
                }
            }


            // Setting Checked here does not fire the Click handler, so reloading the checkbox does
            // not write back to the model.
            chkPokazPoliczek.Checked = data.Policzki.PoliczkiCollection[iAktywnyNr].Pokaz;
            // These assignments raise ValueChanged. The handlers return at once because the
            // control being set is not focused while DoPage runs, so nothing is written back and
            // Changed is not raised.
            numRys_S_GrubPoliczka.Value = (decimal)data.Policzki.PoliczkiCollection[iAktywnyNr].Grubosc;
            numRys_W_WcieciePoliczka.Value = (decimal)data.Policzki.PoliczkiCollection[iAktywnyNr].WciecieNaStopnice;
            numRys_A_WysPoliczka.Value = (decimal)data.Policzki.PoliczkiCollection[iAktywnyNr].Wysokosc;
            numRys_B_WysPionPoliczka.Value = (decimal)data.Policzki.PoliczkiCollection[iAktywnyNr].WysokoscPion;
            numRys_C_OdstepPionStopKrawGorna.Value = (decimal)data.Policzki.PoliczkiCollection[iAktywnyNr].OdstepPionStopKrawGorna;
            numRys_D_WystepDolnyPoliczka.Value = (decimal)data.Policzki.PoliczkiCollection[iAktywnyNr].WystepDolny;
            numMinWysStykuStropowego.Value = (decimal)data.Policzki.PoliczkiCollection[iAktywnyNr].MinWysStykuStropowego;

            // This flag belongs to the whole Policzki object rather than to one stringer, so it
            // reads the same on both tabs.
            chkJednKostrPoliczkow.Checked = data.Policzki.JednKonstrukcja;

            // The three info values are output only; they are formatted with the current culture,
            // with two decimals and a degree sign for the angle and one decimal for the two
            // lengths.
            lblRys_Info_KatSchodow.Text = string.Format("{0:F2}", (decimal)data.Policzki.PoliczkiCollection[iAktywnyNr].Info_KatPoliczka) + "°";
            lblRys_Info_OdstUkosnyStopKrawDolna.Text = string.Format("{0:F1}", (decimal)data.Policzki.PoliczkiCollection[iAktywnyNr].Info_OdstUkosnyStopKrawDolna);
            lblRys_Info_Podstawa.Text = string.Format("{0:F1}", (decimal)data.Policzki.PoliczkiCollection[iAktywnyNr].Info_Podstawa);

            // Expects Biegi[0] to be a Bieg2D. The side-view picture shows image 0 when the step
            // has a riser and image 1 when it does not.
            if ((data.Biegi[0] as GarbeLor.Bieg2D).Stopien.IsPodstopnica)
            {
                picKonstrPol_Widok.Image = imageList_KonstrPol_Widok.Images[0];
            }
            else
            {
                picKonstrPol_Widok.Image = imageList_KonstrPol_Widok.Images[1];
            }




            // Plan picture indices: 0 shows both stringers, 3 shows none, and 1 and 2 show a
            // single stringer on one side. A left-turning run swaps 1 and 2 because its inner
            // stringer lies on the other side. The visible letter pairs follow the picture: Sl and
            // Wl for the left side, Sp and Wp for the right.
            switch (data.KierunekBiegu)
            {
                case enKierunekBiegu.Prawoskretne:
                    // The "== true" binds only to bPokazPolZewn, so this branch is taken when both
                    // flags are set.
                    if (bPokazPolWewn && bPokazPolZewn == true)
                    {
                        picKonstrPol_Rzut.Image = imageListKonstrPol_Rzut.Images[0];
                        lblRys_Sl.Visible = true;
                        lblRys_Sp.Visible = true;
                        lblRys_Wl.Visible = true;
                        lblRys_Wp.Visible = true;
                    }
                    else if (bPokazPolWewn)
                    {
                        picKonstrPol_Rzut.Image = imageListKonstrPol_Rzut.Images[1];
                        lblRys_Sp.Visible = true;
                        lblRys_Wp.Visible = true;
                        lblRys_Sl.Visible = false;
                        lblRys_Wl.Visible = false;
                    }
                    else if (bPokazPolZewn)
                    {
                        picKonstrPol_Rzut.Image = imageListKonstrPol_Rzut.Images[2];
                        lblRys_Sl.Visible = true;
                        lblRys_Wl.Visible = true;
                        lblRys_Sp.Visible = false;
                        lblRys_Wp.Visible = false;
                    }
                    else
                    {
                        picKonstrPol_Rzut.Image = imageListKonstrPol_Rzut.Images[3];
                        lblRys_Sl.Visible = false;
                        lblRys_Wl.Visible = false;
                        lblRys_Sp.Visible = false;
                        lblRys_Wp.Visible = false;
                    }
                    break;

                case enKierunekBiegu.Lewoskretne:

                    // Example: inner shown, outer hidden, left-turning run. This selects image 2
                    // and shows only the left letters Sl and Wl, while a right-turning run shows
                    // image 1 with Sp and Wp.
                    if (bPokazPolWewn && bPokazPolZewn == true)
                    {
                        picKonstrPol_Rzut.Image = imageListKonstrPol_Rzut.Images[0];
                        lblRys_Sl.Visible = true;
                        lblRys_Sp.Visible = true;
                        lblRys_Wl.Visible = true;
                        lblRys_Wp.Visible = true;
                    }
                    else if (bPokazPolWewn)
                    {
                        picKonstrPol_Rzut.Image = imageListKonstrPol_Rzut.Images[2];
                        lblRys_Sl.Visible = true;
                        lblRys_Wl.Visible = true;
                        lblRys_Sp.Visible = false;
                        lblRys_Wp.Visible = false;
                    }
                    else if (bPokazPolZewn)
                    {
                        picKonstrPol_Rzut.Image = imageListKonstrPol_Rzut.Images[1];
                        lblRys_Sp.Visible = true;
                        lblRys_Wp.Visible = true;
                        lblRys_Sl.Visible = false;
                        lblRys_Wl.Visible = false;
                    }
                    else
                    {
                        picKonstrPol_Rzut.Image = imageListKonstrPol_Rzut.Images[3];
                        lblRys_Sp.Visible = false;
                        lblRys_Wp.Visible = false;
                        lblRys_Sl.Visible = false;
                        lblRys_Wl.Visible = false;
                    }
                    break;
            }


            // The thickness and notch inputs are disabled while the active stringer is hidden, so
            // values can be edited only for a stringer that is drawn.
            if (iAktywnyNr == 0)
            {
                numRys_S_GrubPoliczka.Enabled = bPokazPolZewn;
                numRys_W_WcieciePoliczka.Enabled = bPokazPolZewn;
            }
            else
            {
                numRys_S_GrubPoliczka.Enabled = bPokazPolWewn;
                numRys_W_WcieciePoliczka.Enabled = bPokazPolWewn;
            }

            // A, B, C and D copy the enabled state of the thickness box, so all dimension inputs
            // switch together.
            numRys_A_WysPoliczka.Enabled = numRys_S_GrubPoliczka.Enabled;
            numRys_B_WysPionPoliczka.Enabled = numRys_S_GrubPoliczka.Enabled;
            numRys_C_OdstepPionStopKrawGorna.Enabled = numRys_S_GrubPoliczka.Enabled;
            numRys_D_WystepDolnyPoliczka.Enabled = numRys_S_GrubPoliczka.Enabled;
        }

 

        /// <summary>
        /// Size from before any docking resize, captured in the constructor.
        /// </summary>
        public System.Drawing.Size GetDefaultSize()
        {
            return myDefaultSize;
        }

        /// <summary>
        /// The form caption, "Policzki" as set in the designer.
        /// </summary>
        public string GetDefaultName()
        {
            return this.Text;
        }

        /// <summary>
        /// Explicit interface implementation that forwards to the private DoPage, so a host holding
        /// only IDockableForm can refresh the page.
        /// </summary>
        void IDockableForm.DoPage()
        {
            DoPage();
        }

        #region Changed,GetData, SetData, OnChanged
        //--------------

        public event EventHandler Changed;

        public GarbeLor.Schody2D GetData()
        {
            return data;
        }

        /// <summary>
        /// Replaces the model reference and passes it to each docked form. An exception thrown by
        /// one form is caught and ignored, so the remaining forms still receive the new object. The
        /// controls are not reloaded here; that needs a DoPage call.
        /// </summary>
        public void SetData(GarbeLor.Schody2D value)
        {
            this.data = value;

            // A form that does not implement IDockableForm makes the cast yield null; the call
            // then throws, and the empty catch skips that form.
            foreach (Form f in liDockedForms)
            {
                try
                {
                    (f as IDockableForm).SetData(value);
                }
                catch { }
            }
        }

        /// <summary>
        /// Copying the delegate to a local means a handler removed between the null check and the
        /// call cannot cause a NullReferenceException.
        /// </summary>
        protected virtual void OnChanged(System.EventArgs e)
        {
            EventHandler handler = Changed;

            if (handler != null)
                handler(this, e);
        }
        #endregion

        #endregion


        /// <summary>
        /// Wired to both radio buttons, so one switch raises CheckedChanged twice, once for the
        /// button turning off and once for the one turning on, and DoPage runs twice. The radio
        /// panel starts hidden; the tab control plays the same role.
        /// </summary>
        private void radPoliczekZewn_CheckedChanged(object sender, EventArgs e)
        {
            DoPage();
        }

        private void tabControlWyborPoliczka_SelectedIndexChanged(object sender, EventArgs e)
        {
            DoPage();
        }




        /// <summary>
        /// Only the flag of the stringer on the selected tab changes. The handler itself does not
        /// call DoPage, so the plan picture and the enabled inputs change only when DoPage next
        /// runs.
        /// </summary>
        private void chkPokazPoliczek_Click(object sender, EventArgs e)
        {
            switch (tabControlWyborPoliczka.SelectedIndex)
            {
                case 0: // zewn
                    data.Policzki.PoliczkiCollection[0].Pokaz = chkPokazPoliczek.Checked;
                    break;
                case 1: // wewn
                    data.Policzki.PoliczkiCollection[1].Pokaz = chkPokazPoliczek.Checked;
                    break;
            }

            OnChanged(e);
        }

        /// <summary>
        /// On leaving the thickness box the value is stored, and then the stored axis offset is
        /// held at or below minus half the thickness. Example: thickness 4 and offset -1 give 2
        /// &gt; 1, so the offset becomes -2; an offset of -3 gives 2 &gt; 3, which is false, so it
        /// stays.
        /// </summary>
        private void numGruboscPoliczka_Validated(object sender, EventArgs e)
        {
            switch (tabControlWyborPoliczka.SelectedIndex)
            {
                case 0: // zewn
                    data.Policzki.PoliczkiCollection[0].Grubosc = (float)numRys_S_GrubPoliczka.Value;

                    if ((data.Policzki.PoliczkiCollection[0].Grubosc / 2) > -data.Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn)
                    {
                        data.Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn = -data.Policzki.PoliczkiCollection[0].Grubosc / 2;
                    }

                    break;
                case 1: // wewn
                    data.Policzki.PoliczkiCollection[1].Grubosc = (float)numRys_S_GrubPoliczka.Value;

                    if ((data.Policzki.PoliczkiCollection[1].Grubosc / 2) > -data.Policzki.PoliczkiCollection[1].OdstepOsiOdKrawZewn)
                    {

                        data.Policzki.PoliczkiCollection[1].OdstepOsiOdKrawZewn = -data.Policzki.PoliczkiCollection[1].Grubosc / 2;

                    }
                    break;
            }
            OnChanged(e);
        }

        /// <summary>
        /// Runs while typing or spinning, but only if the box has focus. It uses
        /// IndexAktywnegoPoliczka, which DoPage keeps equal to the tab index, and it applies no
        /// offset clamp; that happens in the Validated handler.
        /// </summary>
        private void numGruboscPoliczka_ValueChanged(object sender, EventArgs e)
        {
            if (!numRys_S_GrubPoliczka.Focused)
                return;

            if (data.Policzki.IndexAktywnegoPoliczka == 0) // zewn
                data.Policzki.PoliczkiCollection[0].Grubosc = (float)numRys_S_GrubPoliczka.Value;
            else // wewn
                data.Policzki.PoliczkiCollection[1].Grubosc = (float)numRys_S_GrubPoliczka.Value;

            OnChanged(e);
        }

        /// <summary>
        /// Negates the entered value, raises it to at least half the stringer thickness, and stores
        /// its negative. Example: thickness 4, entry 1 gives a = -1 &lt; 2, so a = 2 and the stored
        /// value is -2; entry -5 gives a = 5, and -5 is stored. Tab 0 writes OdstepOsiOdKrawZewn
        /// and tab 1 writes OdstepOsiOdKrawWewn.
        /// </summary>
        private void numOdstepPoilczkaOdKraw_Validated(object sender, EventArgs e)
        {
            switch (tabControlWyborPoliczka.SelectedIndex)
            {
                case 0: // zewn
                    float a = -(float)numOdstepPoilczkaOdKraw.Value;

                    if (a < (data.Policzki.PoliczkiCollection[0].Grubosc / 2))
                    {
                        a = (data.Policzki.PoliczkiCollection[0].Grubosc / 2);
                    }

                    data.Policzki.PoliczkiCollection[0].OdstepOsiOdKrawZewn = -a;
                    break;
                case 1: // wewn
                    float b = -(float)numOdstepPoilczkaOdKraw.Value;

                    if (b < (data.Policzki.PoliczkiCollection[1].Grubosc / 2))
                    {
                        b = (data.Policzki.PoliczkiCollection[1].Grubosc / 2);
                    }

                    data.Policzki.PoliczkiCollection[1].OdstepOsiOdKrawWewn = -b;
                    break;
            }
            OnChanged(e);
        }

        /// <summary>
        /// Sends focused edits straight to the Validated logic so the clamp applies on every
        /// keystroke or spin step, not only when focus leaves.
        /// </summary>
        private void numOdstepPoilczkaOdKraw_ValueChanged(object sender, EventArgs e)
        {
            if (!numOdstepPoilczkaOdKraw.Focused)
                return;

            numOdstepPoilczkaOdKraw_Validated(sender, e);
        }

        /// <summary>
        /// Stores the bottom projection of the selected stringer, and when JednWystep is set copies
        /// it to the other stringer, so the two stay equal.
        /// </summary>
        private void numWystepDolnyPoliczka_Validated(object sender, EventArgs e)
        {
            switch (tabControlWyborPoliczka.SelectedIndex)
            {
                case 0: // zewn
                    data.Policzki.PoliczkiCollection[0].WystepDolny = (float)numRys_D_WystepDolnyPoliczka.Value;

                    if (data.Policzki.JednWystep)
                    {
                        data.Policzki.PoliczkiCollection[1].WystepDolny = data.Policzki.PoliczkiCollection[0].WystepDolny;
                    }

                    break;
                case 1: // wewn
                    data.Policzki.PoliczkiCollection[1].WystepDolny = (float)numRys_D_WystepDolnyPoliczka.Value;

                    if (data.Policzki.JednWystep)
                    {
                        data.Policzki.PoliczkiCollection[0].WystepDolny = data.Policzki.PoliczkiCollection[1].WystepDolny;
                    }

                    break;
            }
            OnChanged(e);
        }

        /// <summary>
        /// Writes only the active stringer; copying to the other stringer under JednWystep waits
        /// until the box is left and Validated runs.
        /// </summary>
        private void numWystepDolnyPoliczka_ValueChanged(object sender, EventArgs e)
        {
            if (!numRys_D_WystepDolnyPoliczka.Focused)
                return;

            int i = data.Policzki.IndexAktywnegoPoliczka;
            data.Policzki.PoliczkiCollection[i].WystepDolny = (float)numRys_D_WystepDolnyPoliczka.Value;

            OnChanged(e);
        }

        /// <summary>
        /// Same pattern as the bottom projection, for WystepPozaKrawGorna: store on the selected
        /// stringer, then copy to the other when JednWystep is set.
        /// </summary>
        private void numWystepGornyPoliczka_Validated(object sender, EventArgs e)
        {

            switch (tabControlWyborPoliczka.SelectedIndex)
            {
                case 0: // zewn
                    data.Policzki.PoliczkiCollection[0].WystepPozaKrawGorna = (float)numWystepGornyPoliczka.Value;

                    if (data.Policzki.JednWystep)
                    {
                        data.Policzki.PoliczkiCollection[1].WystepPozaKrawGorna = data.Policzki.PoliczkiCollection[0].WystepPozaKrawGorna;
                    }
                    break;
                case 1: // wewn
                    data.Policzki.PoliczkiCollection[1].WystepPozaKrawGorna = (float)numWystepGornyPoliczka.Value;

                    if (data.Policzki.JednWystep)
                    {
                        data.Policzki.PoliczkiCollection[0].WystepPozaKrawGorna = data.Policzki.PoliczkiCollection[1].WystepPozaKrawGorna;
                    }
                    break;
            }

            OnChanged(e);
        }

        /// <summary>
        /// Focused edits go straight through the Validated logic, so the copying under JednWystep
        /// happens on every step.
        /// </summary>
        private void numWystepGornyPoliczka_ValueChanged(object sender, EventArgs e)
        {
            if (!numWystepGornyPoliczka.Focused)
                return;

            numWystepGornyPoliczka_Validated(sender, e);
        }

        /// <summary>
        /// Turning the option on copies both projections from stringer 0 to stringer 1, so the
        /// outer values win whichever tab is open; turning it off keeps the current values and only
        /// stops further copying.
        /// </summary>
        private void chkJednWystepPoliczkow_Click(object sender, EventArgs e)
        {
            if (chkJednWystepPoliczkow.Checked)
            {
                data.Policzki.JednWystep = true;
                data.Policzki.PoliczkiCollection[1].WystepPozaKrawGorna = data.Policzki.PoliczkiCollection[0].WystepPozaKrawGorna;
                data.Policzki.PoliczkiCollection[1].WystepDolny = data.Policzki.PoliczkiCollection[0].WystepDolny;
            }
            else
            {
                data.Policzki.JednWystep = false;
            }
            OnChanged(e);
        }

        /// <summary>
        /// Only the shared flag is stored; no values are copied between the stringers here.
        /// </summary>
        private void chkJednKostrPoliczkow_Click(object sender, EventArgs e)
        {
            data.Policzki.JednKonstrukcja = chkJednKostrPoliczkow.Checked;
            OnChanged(e);
        }

        /// <summary>
        /// Like the remaining ValueChanged handlers, this writes only while the box has focus, so
        /// values loaded by DoPage are not written back, and it targets the stringer given by
        /// IndexAktywnegoPoliczka.
        /// </summary>
        private void numRys_W_WcieciePoliczka_ValueChanged(object sender, EventArgs e)
        {
            if (!numRys_W_WcieciePoliczka.Focused)
                return;

            int i = data.Policzki.IndexAktywnegoPoliczka;
            data.Policzki.PoliczkiCollection[i].WciecieNaStopnice = (float)numRys_W_WcieciePoliczka.Value;

            OnChanged(e);
        }

        /// <summary>
        /// Stores dimension A, the stringer height, on the active stringer.
        /// </summary>
        private void numRys_A_WysPoliczka_ValueChanged(object sender, EventArgs e)
        {
            if (!numRys_A_WysPoliczka.Focused)
                return;

            int i = data.Policzki.IndexAktywnegoPoliczka;
            data.Policzki.PoliczkiCollection[i].Wysokosc = (float)numRys_A_WysPoliczka.Value;

            OnChanged(e);
        }

        /// <summary>
        /// Stores dimension B, the vertical height, on the active stringer.
        /// </summary>
        private void numRys_B_WysPionPoliczka_ValueChanged(object sender, EventArgs e)
        {
            if (!numRys_B_WysPionPoliczka.Focused)
                return;

            int i = data.Policzki.IndexAktywnegoPoliczka;
            data.Policzki.PoliczkiCollection[i].WysokoscPion = (float)numRys_B_WysPionPoliczka.Value;

            OnChanged(e);
        }

        /// <summary>
        /// Stores dimension C, the vertical gap to the top edge, on the active stringer.
        /// </summary>
        private void numRys_C_OdstepPionStopKrawGorna_ValueChanged(object sender, EventArgs e)
        {
            if (!numRys_C_OdstepPionStopKrawGorna.Focused)
                return;

            int i = data.Policzki.IndexAktywnegoPoliczka;
            data.Policzki.PoliczkiCollection[i].OdstepPionStopKrawGorna = (float)numRys_C_OdstepPionStopKrawGorna.Value;

            OnChanged(e);
        }

        /// <summary>
        /// Stores the minimum height at the floor joint on the active stringer only, even when
        /// JednKonstrukcja is set.
        /// </summary>
        private void numMinWysStykuStropowego_ValueChanged(object sender, EventArgs e)
        {
            if (!numMinWysStykuStropowego.Focused)
                return;

            int i = data.Policzki.IndexAktywnegoPoliczka;
            data.Policzki.PoliczkiCollection[i].MinWysStykuStropowego = (float)numMinWysStykuStropowego.Value;

            OnChanged(e);
        }

    }
}
