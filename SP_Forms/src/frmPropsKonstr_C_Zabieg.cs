/*
 * Edits the step counts, width, offset and path flag of one winder of a C-shaped staircase held in
 * a Schody2D, as a panel hosted inside frmPropsKonstr_C. DoPage chooses a Zabiegi entry from the
 * stair type and the parent's selected tab, loads that entry into the controls and picks pictures
 * by turning direction. The radio buttons lock one of the three step counts (before, winder,
 * after). Editing either of the other two trades steps between them so their sum stays fixed, and
 * the shared count is copied to the neighbouring landing or winder. The count, width and offset
 * handlers then call AktualizujPorecze and AktualizujPoliczki and raise Changed. Each ValueChanged
 * handler forwards to its Validated logic only while its box has focus, so values loaded by DoPage
 * are not written back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;
using System.Runtime.CompilerServices;

namespace SP_Forms
{
    public partial class frmPropsKonstr_C_Zabieg : Form, IDockableForm
    {
        #region ===============================================================		IMPLEMENTACJA interfejsu IDockableForm
        // implementacja interfejsu IDockableForm

        string myDefaultName = "Opis";  // zwraca nazwę Obiektu do umieszczenia w docked łące () - nagłówek zakładki
        /// <summary>
        /// Returns the tab caption held in myDefaultName. No code in this class assigns the field
        /// after its initializer, so the result is the same for every call.
        /// </summary>
        public string GetDefaultName()
        {
            return myDefaultName;
        }
        // #### Implementacja interfejsu IDockableForm --> wstawiony do łącznej klasy a obsługa także tego interfejsu ####
        // cz. 1. - IDockableForm:
        System.Drawing.Size myDefaultSize;               //bbb20_12b
        public System.Drawing.Size GetDefaultSize()		// zwraca domyślny rozmiar DockableForm
        {										//bbb20_12b
            return this.myDefaultSize;
        }
        #endregion

        public frmPropsKonstr_C_Zabieg(GarbeLor.Schody2D myData)
        {
            // InitializeComponent has to run first. It creates every control the handlers use and
            // gives the form the size the constructor records below.
            InitializeComponent();

            // data must be set before DoPage or any handler runs. Each of them reads
            // data.TypSchodow first and would throw on a null reference.
            data = myData;

            // The size is captured right after InitializeComponent, before any outside code can
            // resize the form. So GetDefaultSize reports the designer size.
            this.myDefaultSize = this.Size;                 //bbb20_12b
        }//constructor ---
        /// <summary>
        /// Nothing is loaded here. The controls get their values only when DoPage runs, so a
        /// freshly shown panel keeps designer values until the host calls it.
        /// </summary>
        private void frmPropsKonstr_C_Zabieg_Load(object sender, EventArgs e)
        {
        }
        //  property:
        // -----------------------------------------------------------------------------------------––
        #region Zarzadzanie zdarzeniem CHANGED
        private EventHandler changedEvent;
        /// <summary>
        /// The accessors are synchronized on the instance, so two threads subscribing or
        /// unsubscribing at once cannot lose a handler in the read-modify-write of Combine or
        /// Remove.
        /// </summary>
        public event EventHandler Changed
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                // Combine with a null first argument returns value itself, so the first subscriber
                // needs no special case. The result is stored back because delegates are
                // immutable.
                changedEvent = (EventHandler)System.Delegate.Combine(changedEvent, value);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                // Remove returns null once the last handler is gone, and OnChanged tests for
                // exactly that null before invoking.
                changedEvent = (EventHandler)System.Delegate.Remove(changedEvent, value);
            }
        }
        #endregion
        /// <summary>
        /// The one model object every method here works on. DoPage and the ValueChanged paths read
        /// it; the Validated handlers write step counts into its Zabiegi and Spoczniki entries and
        /// read the width of Biegi[0].
        /// </summary>
        private GarbeLor.Schody2D data;
        #region // Docking :
        /// <summary>
        /// SetData walks this list and passes the new Schody2D to every form in it, casting each to
        /// IDockableForm.
        /// </summary>
        private System.Collections.Generic.List<Form> liDockedForms = new List<Form>();               // lista palet (okien zadokowanych w lewej kolumnie)
        private List<System.Drawing.Size> liDockedFormsDefSizes = new List<System.Drawing.Size>();		// zapamiętybanie rozmiarów bazowych okien
        /// <summary>
        /// Reads data and the parent's tab to fill the controls. The only write back into data is
        /// the three lock flags that UstawBlokadyPol copies from the radio buttons.
        /// </summary>
        private void DoPage()
        {
            // Which Zabiegi entry the panel edits depends on the stair type and the parent's
            // selected tab. C_A on tab 1 uses [0]. C_C_1 on tab 0 uses [1]. C_C_2 uses [2] on tab
            // 0 and [3] on tab 1. Any other combination leaves every control untouched. Every
            // handler below uses the same mapping, so a change here must be made in all of them.
            switch (data.TypSchodow)
            {
                case GarbeLor.enTypSchodow.C_SpocznikZabieg:
                    // this.Parent must be a frmPropsKonstr_C. The cast throws for any other
                    // parent, so the panel works only when it is hosted directly inside that form.
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 1)
                    {
                        // Assigning NumericUpDown.Value outside Minimum..Maximum throws
                        // ArgumentOutOfRangeException. The counts and the offset must lie in
                        // 0..1000000, and the winder width must be at least 1.
                        numStopnieZaZabiegiem.Value = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa;
                        // Each value comes from the same Zabiegi element. That element must really
                        // be a Zabieg2D, or the cast throws InvalidCastException before any
                        // control is touched.
                        numStopnieZabiegowe.Value = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych;
                        numStopniePrzedZabiegiem.Value = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed;
                        numSzerStopniaZabiegowego.Value = (decimal)((GarbeLor.Zabieg2D)data.Zabiegi[0]).SzerokoscStopniaZabiegowego;
                        numOdlegloscOdWewnPoliczka.Value = (decimal)((GarbeLor.Zabieg2D)data.Zabiegi[0]).OdstepOdWewnPoliczka;
                        chkPokazSciezkeZabiegu.Checked = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).PokazSciezke;
                        // This runs after the counts are loaded, so enabling the boxes and storing
                        // the lock flags both see the page's new values.
                        UstawBlokadyPol();

                        // All four branches assign this same background colour to lblRys_Sz. Only
                        // the pictures and the two label positions differ between the stair types.
                        lblRys_Sz.BackColor = Color.FromArgb(255, 204, 153);
                        // The left and right pictures are mirror images. The two labels swap sides
                        // to stay over the matching parts of the drawing.
                        switch (data.KierunekBiegu)
                        {
                            // C_A takes the three part pictures from the _sz lists. Its
                            // single-step picture is imageListStopienZab index 1 for right-turning
                            // and 3 for left-turning stairs, the same pair the second winder of
                            // C_C_2 uses; C_C_1 and the first C_C_2 winder use 0 and 2.
                            case enKierunekBiegu.Prawoskretne:
                                picStopniePrzedZab.Image = imgListStopniePrawo_sz.Images[0];
                                picStopnieZab.Image = imgListStopniePrawo_sz.Images[1];
                                picStopnieZaZab.Image = imgListStopniePrawo_sz.Images[2];
                                picStopienZab.Image = imageListStopienZab.Images[1];
                                // Right-turning C_A puts lblRys_Sz at x 71 and lblRys_Rz at x 45.
                                // Left-turning uses 30 and 57. C_C_1 and the first C_C_2 winder
                                // use the opposite pairing for the same direction.
                                lblRys_Sz.Location = new System.Drawing.Point(71, 20);
                                lblRys_Rz.Location = new System.Drawing.Point(45, 82);
                                break;
                            case enKierunekBiegu.Lewoskretne:
                                picStopniePrzedZab.Image = imgListStopnieLewo_sz.Images[0];
                                picStopnieZab.Image = imgListStopnieLewo_sz.Images[1];
                                picStopnieZaZab.Image = imgListStopnieLewo_sz.Images[2];
                                picStopienZab.Image = imageListStopienZab.Images[3];
                                lblRys_Sz.Location = new System.Drawing.Point(30, 20);
                                lblRys_Rz.Location = new System.Drawing.Point(57, 82);
                                break;
                        }

                        // The list is cleared as the last step of each load, after the pictures
                        // and labels are set, so the panel never shows entries left from the
                        // previous winder.
                        Odswiez_lvSzerStopniZab();
                    }
                    // When the tab test fails, the controls keep whatever the previous load put
                    // into them. Nothing is cleared for that case.
                    break;
                case GarbeLor.enTypSchodow.C_ZabiegSpocznik:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 0)
                    {
                        numStopnieZaZabiegiem.Value = ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZa;
                        numStopnieZabiegowe.Value = ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZabiegowych;
                        numStopniePrzedZabiegiem.Value = ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniPrzed;
                        numSzerStopniaZabiegowego.Value = (decimal)((GarbeLor.Zabieg2D)data.Zabiegi[1]).SzerokoscStopniaZabiegowego;
                        numOdlegloscOdWewnPoliczka.Value = (decimal)((GarbeLor.Zabieg2D)data.Zabiegi[1]).OdstepOdWewnPoliczka;
                        chkPokazSciezkeZabiegu.Checked = ((GarbeLor.Zabieg2D)data.Zabiegi[1]).PokazSciezke;
                        UstawBlokadyPol();

                        lblRys_Sz.BackColor = Color.FromArgb(255, 204, 153);
                        switch (data.KierunekBiegu)
                        {
                            case enKierunekBiegu.Prawoskretne:
                                // The _zs image lists are used only in this C_C_1 branch. The
                                // winder sits before the landing here, which is the reverse of
                                // C_A.
                                picStopniePrzedZab.Image = imgListStopniePrawo_zs.Images[0];
                                picStopnieZab.Image = imgListStopniePrawo_zs.Images[1];
                                picStopnieZaZab.Image = imgListStopniePrawo_zs.Images[2];
                                picStopienZab.Image = imageListStopienZab.Images[0];
                                lblRys_Sz.Location = new System.Drawing.Point(30, 20);
                                lblRys_Rz.Location = new System.Drawing.Point(57, 82);
                                break;
                            case enKierunekBiegu.Lewoskretne:
                                picStopniePrzedZab.Image = imgListStopnieLewo_zs.Images[0];
                                picStopnieZab.Image = imgListStopnieLewo_zs.Images[1];
                                picStopnieZaZab.Image = imgListStopnieLewo_zs.Images[2];
                                picStopienZab.Image = imageListStopienZab.Images[2];
                                lblRys_Sz.Location = new System.Drawing.Point(71, 20);
                                lblRys_Rz.Location = new System.Drawing.Point(45, 82);
                                break;
                        }

                        Odswiez_lvSzerStopniZab();
                    }
                    break;
                case GarbeLor.enTypSchodow.C_ZabiegZabieg:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 0)
                    {
                        numStopnieZaZabiegiem.Value = ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa;
                        numStopnieZabiegowe.Value = ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZabiegowych;
                        numStopniePrzedZabiegiem.Value = ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniPrzed;
                        numSzerStopniaZabiegowego.Value = (decimal)((GarbeLor.Zabieg2D)data.Zabiegi[2]).SzerokoscStopniaZabiegowego;
                        numOdlegloscOdWewnPoliczka.Value = (decimal)((GarbeLor.Zabieg2D)data.Zabiegi[2]).OdstepOdWewnPoliczka;
                        chkPokazSciezkeZabiegu.Checked = ((GarbeLor.Zabieg2D)data.Zabiegi[2]).PokazSciezke;
                        UstawBlokadyPol();

                        lblRys_Sz.BackColor = Color.FromArgb(255, 204, 153);
                        switch (data.KierunekBiegu)
                        {
                            case enKierunekBiegu.Prawoskretne:
                                // The first winder of C_C_2 takes images 0 to 2 of the _zz lists.
                                // The second winder, on tab 1, continues from image 2.
                                picStopniePrzedZab.Image = imgListStopniePrawo_zz.Images[0];
                                picStopnieZab.Image = imgListStopniePrawo_zz.Images[1];
                                picStopnieZaZab.Image = imgListStopniePrawo_zz.Images[2];
                                picStopienZab.Image = imageListStopienZab.Images[0];
                                lblRys_Sz.Location = new System.Drawing.Point(30, 20);
                                lblRys_Rz.Location = new System.Drawing.Point(57, 82);
                                break;
                            case enKierunekBiegu.Lewoskretne:
                                picStopniePrzedZab.Image = imgListStopnieLewo_zz.Images[0];
                                picStopnieZab.Image = imgListStopnieLewo_zz.Images[1];
                                picStopnieZaZab.Image = imgListStopnieLewo_zz.Images[2];
                                picStopienZab.Image = imageListStopienZab.Images[2];
                                lblRys_Sz.Location = new System.Drawing.Point(71, 20);
                                lblRys_Rz.Location = new System.Drawing.Point(45, 82);
                                break;
                        }

                        Odswiez_lvSzerStopniZab();
                        // The break leaves the case from inside the tab 0 block. The tab 1 block
                        // below is reached only when tab 0 is not selected.
                        break;
                    }
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 1)
                    {
                        numStopnieZaZabiegiem.Value = ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZa;
                        numStopnieZabiegowe.Value = ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZabiegowych;
                        numStopniePrzedZabiegiem.Value = ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed;
                        numSzerStopniaZabiegowego.Value = (decimal)((GarbeLor.Zabieg2D)data.Zabiegi[3]).SzerokoscStopniaZabiegowego;
                        numOdlegloscOdWewnPoliczka.Value = (decimal)((GarbeLor.Zabieg2D)data.Zabiegi[3]).OdstepOdWewnPoliczka;
                        chkPokazSciezkeZabiegu.Checked = ((GarbeLor.Zabieg2D)data.Zabiegi[3]).PokazSciezke;
                        UstawBlokadyPol();

                        lblRys_Sz.BackColor = Color.FromArgb(255, 204, 153);
                        switch (data.KierunekBiegu)
                        {
                            case enKierunekBiegu.Prawoskretne:
                                // The second winder of C_C_2 uses images 2 to 4 of the _zz lists.
                                // Image 2 therefore appears both as its before part and as the
                                // after part of the first winder.
                                picStopniePrzedZab.Image = imgListStopniePrawo_zz.Images[2];
                                picStopnieZab.Image = imgListStopniePrawo_zz.Images[3];
                                picStopnieZaZab.Image = imgListStopniePrawo_zz.Images[4];
                                picStopienZab.Image = imageListStopienZab.Images[1];
                                lblRys_Sz.Location = new System.Drawing.Point(71, 20);
                                lblRys_Rz.Location = new System.Drawing.Point(45, 82);
                                break;
                            case enKierunekBiegu.Lewoskretne:
                                picStopniePrzedZab.Image = imgListStopnieLewo_zz.Images[2];
                                picStopnieZab.Image = imgListStopnieLewo_zz.Images[3];
                                picStopnieZaZab.Image = imgListStopnieLewo_zz.Images[4];
                                picStopienZab.Image = imageListStopienZab.Images[3];
                                lblRys_Sz.Location = new System.Drawing.Point(30, 20);
                                lblRys_Rz.Location = new System.Drawing.Point(57, 82);
                                break;
                        }

                        Odswiez_lvSzerStopniZab();
                    }
                    break;
            }
        }//DopPage ---

        /// <summary>
        /// The interface call goes to the private DoPage, so the host and the class itself refresh
        /// the page through one path.
        /// </summary>
        void IDockableForm.DoPage()
        {
            // Tab changes or new data shown by the host come in through this call. Any refresh
            // logic must be added to the private DoPage, not here.
            DoPage();
        }//DopPage ---
        #endregion  //=================================================================== koniec sekcji dockowania palet
        #region ===============================================================		IMPLEMENTACJA interfejsu IDockableForm

        /// <summary>
        /// Only the reference is replaced. The controls keep showing the old values until DoPage
        /// runs again.
        /// </summary>
        public void SetData(Schody2D value)			// (implementacja w konkretnej klasie)
        {
            // The field is set before the docked forms are updated. So GetData already returns the
            // new instance even if one of the docked forms throws and the catch swallows it.
            data = value;

            // Each docked form gets the same Schody2D instance, so they all edit one shared
            // object.
            foreach (Form dockedForm in this.liDockedForms)

                try
                {                                               // może wystąpić próba dostepu do IDockableForm do już zamkniętej palety (meta.L.4s0)
                    ((IDockableForm)dockedForm).SetData(value);
                }
                catch
                {
                }
        }

        /// <summary>
        /// Returns the instance last passed to the constructor or to SetData. The handlers read and
        /// write this same reference.
        /// </summary>
        public Schody2D GetData()				// -//-  (implementacja w konkretnej klasie)
        {
            return this.data;
        }
        #endregion
        #region OnChanged

        /// <summary>
        /// Protected and virtual, so a derived panel can override it to act before, after or
        /// instead of raising Changed. Handlers receive this panel as sender and the EventArgs of
        /// the control event that triggered the change.
        /// </summary>
        protected virtual void OnChanged(EventArgs e)
        {
            // The delegate is copied to a local first. An unsubscribe between the null test and
            // the call then cannot leave a null to invoke.
            EventHandler handler = changedEvent;
            if (handler != null)
                handler(this, e);
        }
        #endregion
        #region Metody zdarzeń komponentów

        /// <summary>
        /// Shared by the three _v1 handlers. Each of them reloads it from data when it enters and
        /// writes it back into its own box when the input is rejected. So its value matters only
        /// within a single call.
        /// </summary>
        private decimal BackupValue;

        /// <summary>
        /// The locked count's box is disabled and the other two are enabled. In imageListLock,
        /// index 0 is the closed lock and index 1 the open one. So all three buttons are first
        /// reset to open, and only the checked one is switched to closed.
        /// </summary>
        private void UstawBlokadyPol()
        {
            radStopnieZaZabiegiem.ImageIndex = 1;
            radStopnieZabiegowe.ImageIndex = 1;
            radStopniePrzedZabiegiem.ImageIndex = 1;

            // The three buttons are tested in order. If none is checked, the final else locks the
            // before count, so one count is always disabled.
            if (radStopnieZaZabiegiem.Checked)
            {
                numStopnieZaZabiegiem.Enabled = false;
                numStopnieZabiegowe.Enabled = true;
                numStopniePrzedZabiegiem.Enabled = true;
                radStopnieZaZabiegiem.ImageIndex = 0;
            }
            else if (radStopnieZabiegowe.Checked)
            {
                numStopnieZabiegowe.Enabled = false;
                numStopnieZaZabiegiem.Enabled = true;
                numStopniePrzedZabiegiem.Enabled = true;
                radStopnieZabiegowe.ImageIndex = 0;
            }
            else
            {
                numStopniePrzedZabiegiem.Enabled = false;
                numStopnieZaZabiegiem.Enabled = true;
                numStopnieZabiegowe.Enabled = true;
                radStopniePrzedZabiegiem.ImageIndex = 0;
            }
            // The flags are copied from the buttons into data, not the other way round. Because
            // DoPage calls this after loading the counts, the lock currently chosen on the panel
            // overwrites whatever lock the data held.
            data.blokStoZaZab = radStopnieZaZabiegiem.Checked;
            data.blokStoZab = radStopnieZabiegowe.Checked;
            data.blokStoPrzedZab = radStopniePrzedZabiegiem.Checked;
        }//UstawBlokadyPol ---

        private void radStopnieZaZabiegiem_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires both on the button that loses its check and on the one that
            // gains it. The guard makes only the newly checked button act, so the lock is applied
            // once per switch.
            if (radStopnieZaZabiegiem.Checked)
            {
                UstawBlokadyPol();

                // Increment 0 adds a second guard on the locked count: spinning cannot change it
                // even if its box is enabled. The two free counts step by 1.
                numStopnieZaZabiegiem.Increment = 0;
                numStopnieZabiegowe.Increment = 1;
                numStopniePrzedZabiegiem.Increment = 1;
            }
        }//--- radStopnieZaZabiegiem_CheckedChanged

        /// <summary>
        /// Mirrors the handler above with the winder count locked. It also acts only for the button
        /// that has just become checked.
        /// </summary>
        private void radStopnieZabiegowe_CheckedChanged(object sender, EventArgs e)
        {
            if (radStopnieZabiegowe.Checked)
            {
                UstawBlokadyPol();

                // The after and before counts become the free pair and step by 1, while the winder
                // count's Increment of 0 keeps the spin arrows from moving it.
                numStopnieZaZabiegiem.Increment = 1;
                numStopnieZabiegowe.Increment = 0;
                numStopniePrzedZabiegiem.Increment = 1;
            }
        }//--- radStopnieZabiegowe_CheckedChanged

        private void radStopniePrzedZabiegiem_CheckedChanged(object sender, EventArgs e)
        {
            if (radStopniePrzedZabiegiem.Checked)
            {
                UstawBlokadyPol();

                // With the before count locked, its Increment is 0 and the winder and after counts
                // step by 1.
                numStopnieZaZabiegiem.Increment = 1;
                numStopnieZabiegowe.Increment = 1;
                numStopniePrzedZabiegiem.Increment = 0;
            }
        }//--- radStopniePrzedZabiegiem_CheckedChanged

        // 1. >>> Stopnie
        // CZ.1 --------
        private void numStopnieZaZabiegiem_Validated_v1(object sender, EventArgs e)
        {
            // This variant rejects instead of clamping. A value outside the allowed range is
            // replaced in the box by the count stored in data. BackupValue is reloaded from data
            // at each entry, so it never carries a value over from another box.
            switch (data.TypSchodow)
            {
                case GarbeLor.enTypSchodow.C_SpocznikZabieg:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 1)
                    {
                        // BackupValue starts as the stored after count. A rejected entry therefore
                        // puts the data value back into the box, not the last value the user
                        // typed.
                        BackupValue = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa;
                        // When the after count itself is locked, neither branch runs. The update
                        // calls and Changed at the end still run for that case.
                        if (!radStopnieZaZabiegiem.Checked)
                        {
                            // Stopnie zabiegowe / Stopnie przed zabiegiem
                            if (radStopnieZabiegowe.Checked)
                            {
                                int iStoAll = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed + ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa;
                                // Example: Przed 4, Za 3 gives iStoAll 7, so 1..7 is accepted.
                                // Typing 9 puts the stored 3 back into the box.
                                if ((int)numStopnieZaZabiegiem.Value <= iStoAll && (int)numStopnieZaZabiegiem.Value >= 1)
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa = (int)numStopnieZaZabiegiem.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed = iStoAll - ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa;
                                    ((GarbeLor.Spocznik2D)data.Spoczniki[2]).LiczbaStopniZa =
                                        ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed;
                                    BackupValue = numStopnieZaZabiegiem.Value;
                                }
                                else
                                    numStopnieZaZabiegiem.Value = BackupValue;
                            }
                            else if (radStopniePrzedZabiegiem.Checked)
                            {
                                // Example: Zabiegowych 5, Za 2 give iStoAll 7, so 1 to 5 is
                                // accepted. Typing 5 stores Za 5 and Zabiegowych 2, and typing 6
                                // puts 2 back into the box. Przed does not change in this branch,
                                // so Spoczniki[2] is left alone.
                                int iStoAll = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych + ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa;
                                // Requiring at most iStoAll - 2 keeps LiczbaStopniZabiegowych at 2
                                // or more after the subtraction below.
                                if ((int)numStopnieZaZabiegiem.Value <= iStoAll - 2 && (int)numStopnieZaZabiegiem.Value >= 1)//jak że
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa = (int)numStopnieZaZabiegiem.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych = iStoAll - ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa;
                                    BackupValue = numStopnieZaZabiegiem.Value;
                                }
                                else
                                    numStopnieZaZabiegiem.Value = BackupValue;
                            }
                        }
                    }
                    break;
                case GarbeLor.enTypSchodow.C_ZabiegSpocznik:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 0)
                    {
                        BackupValue = ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZa;
                        if (!radStopnieZaZabiegiem.Checked)
                        {
                            // Stopnie zabiegowe / Stopnie przed zabiegiem
                            if (radStopnieZabiegowe.Checked)
                            {
                                // Przed and Za trade within iStoAll, and landing 3 takes the new
                                // Za as its before count. Example: Przed 2, Za 4 give 6. Typing 1
                                // stores Za 1, Przed 5, and Spoczniki[3].LiczbaStopniPrzed 1.
                                int iStoAll = ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniPrzed + ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZa;
                                if ((int)numStopnieZaZabiegiem.Value <= iStoAll && (int)numStopnieZaZabiegiem.Value >= 1)
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZa = (int)numStopnieZaZabiegiem.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniPrzed = iStoAll - ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZa;
                                    ((GarbeLor.Spocznik2D)data.Spoczniki[3]).LiczbaStopniPrzed =
                                        ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZa;
                                    BackupValue = numStopnieZaZabiegiem.Value;
                                }
                                else
                                    numStopnieZaZabiegiem.Value = BackupValue;
                            }
                            else if (radStopniePrzedZabiegiem.Checked)
                            {
                                // Here Za trades against the winder steps, and landing 3 still
                                // follows Za. Example: Zabiegowych 4, Za 3 give 7, so 1 to 5 is
                                // accepted. Typing 5 stores Za 5, Zabiegowych 2, and landing 3
                                // gets 5.
                                int iStoAll = ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZabiegowych + ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZa;
                                if ((int)numStopnieZaZabiegiem.Value <= iStoAll - 2 && (int)numStopnieZaZabiegiem.Value >= 1)//jak że
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZa = (int)numStopnieZaZabiegiem.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZabiegowych = iStoAll - ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZa;
                                    ((GarbeLor.Spocznik2D)data.Spoczniki[3]).LiczbaStopniPrzed =
                                        ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZa;
                                    BackupValue = numStopnieZaZabiegiem.Value;
                                }
                                else
                                    numStopnieZaZabiegiem.Value = BackupValue;
                            }
                        }
                    }
                    break;
                case GarbeLor.enTypSchodow.C_ZabiegZabieg:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 0)
                    {
                        // On tab 0 of C_C_2 the edit goes to Zabiegi[2], and its new after count
                        // is copied into the before count of Zabiegi[3].
                        BackupValue = ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa;
                        if (!radStopnieZaZabiegiem.Checked)
                        {
                            // Stopnie zabiegowe / Stopnie przed zabiegiem
                            if (radStopnieZabiegowe.Checked)
                            {
                                // Example: Przed 3, Za 2 give iStoAll 5. Typing 4 stores Za 4,
                                // Przed 1, and Zabiegi[3].LiczbaStopniPrzed 4.
                                int iStoAll = ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniPrzed + ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa;
                                if ((int)numStopnieZaZabiegiem.Value <= iStoAll)
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa = (int)numStopnieZaZabiegiem.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniPrzed = iStoAll - ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed =
                                        ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa;
                                    BackupValue = numStopnieZaZabiegiem.Value;
                                }
                                else
                                    numStopnieZaZabiegiem.Value = BackupValue;
                            }
                            else if (radStopniePrzedZabiegiem.Checked)
                            {
                                // Example: Zabiegowych 5, Za 1 give iStoAll 6, so values up to 4
                                // are accepted. Typing 4 stores Za 4 and Zabiegowych 2, and
                                // Zabiegi[3].LiczbaStopniPrzed becomes 4.
                                int iStoAll = ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZabiegowych + ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa;
                                if ((int)numStopnieZaZabiegiem.Value <= iStoAll - 2)
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa = (int)numStopnieZaZabiegiem.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZabiegowych = iStoAll - ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed =
                                        ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa;
                                    BackupValue = numStopnieZaZabiegiem.Value;
                                }
                                else
                                    numStopnieZaZabiegiem.Value = BackupValue;
                            }
                        }
                    }
                    else if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 1)
                    {
                        // On tab 1 the edit goes to Zabiegi[3]. Its before count is shared with
                        // the after count of Zabiegi[2].
                        BackupValue = ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZa;
                        if (!radStopnieZaZabiegiem.Checked)
                        {
                            // Stopnie zabiegowe / Stopnie przed zabiegiem
                            if (radStopnieZabiegowe.Checked)
                            {
                                // Example: Przed 2, Za 3 give iStoAll 5. Typing 1 stores Za 1,
                                // Przed 4, and Zabiegi[2].LiczbaStopniZa 4.
                                int iStoAll = ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed + ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZa;
                                if ((int)numStopnieZaZabiegiem.Value <= iStoAll && (int)numStopnieZaZabiegiem.Value >= 1)
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZa = (int)numStopnieZaZabiegiem.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed = iStoAll - ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZa;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa =
                                        ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed;
                                    BackupValue = numStopnieZaZabiegiem.Value;
                                }
                                else
                                    numStopnieZaZabiegiem.Value = BackupValue;
                            }
                            else if (radStopniePrzedZabiegiem.Checked)
                            {
                                // The before count of Zabiegi[3] is locked, so the shared value
                                // does not move and Zabiegi[2] is not touched. Example:
                                // Zabiegowych 4, Za 1 give 5, so 1 to 3 is accepted; typing 3
                                // leaves Zabiegowych 2.
                                int iStoAll = ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZabiegowych + ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZa;
                                if ((int)numStopnieZaZabiegiem.Value <= iStoAll - 2 && (int)numStopnieZaZabiegiem.Value >= 1)//jak że
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZa = (int)numStopnieZaZabiegiem.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZabiegowych = iStoAll - ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZa;
                                    BackupValue = numStopnieZaZabiegiem.Value;
                                }
                                else
                                    numStopnieZaZabiegiem.Value = BackupValue;
                            }
                        }
                    }
                    break;
            }
            // These calls and Changed run on every path out of the switch, including rejected
            // input and a type or tab that matched no case.
            data.AktualizujPorecze();
            data.AktualizujPoliczki();
            OnChanged(e);
        }//numStopnieZaZabiegiem_Validated_v1 --- CZ.1



        // CZ.2a

        private void numStopnieZaZabiegiem_Validated(object sender, EventArgs e)
        {
            // This runs when focus leaves the box, and also from ValueChanged while the box is
            // focused. Only the two unlocked counts change, and their sum is kept. Input outside
            // the range is clamped rather than rejected. When the after count is itself the locked
            // one, nothing in data changes, but the rebuild and the Changed event still run.
            switch (data.TypSchodow)
            {
                #region C_A
                // Running twice with the same box value leaves the same data. iStoAll is rebuilt
                // from the stored counts, whose sum the first run kept. So a ValueChanged pass
                // followed by a Validated pass for one edit changes nothing further.
                case GarbeLor.enTypSchodow.C_SpocznikZabieg:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 1)
                    {
                        if (!radStopnieZaZabiegiem.Checked)
                        {
                            // Stopnie zabiegowe  /  Stopnie przed zabiegiem
                            if (radStopnieZabiegowe.Checked)
                            {
                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[0];
                                // In C_A this winder is linked to the landing at Spoczniki[2].
                                // That element must be a Spocznik2D or the cast throws before
                                // anything is written.
                                GarbeLor.Spocznik2D spocz2 = (GarbeLor.Spocznik2D)data.Spoczniki[2];
                                // The cast to int drops any fractional part of the decimal, so 3.7
                                // in the box would be used as 3.
                                int iStoValue = (int)(numStopnieZaZabiegiem.Value);
                                int iStoAll;
                                iStoAll = zabieg0.LiczbaStopniPrzed + zabieg0.LiczbaStopniZa;
                                // The winder count is locked here, so the steps before and after
                                // the winder share the fixed total iStoAll and are traded against
                                // each other. The after count is clamped to 1..iStoAll. Example:
                                // Przed 4, Za 3 gives iStoAll 7. Typing 9 stores Za 7, Przed 0.
                                // Typing 0 stores Za 1, Przed 6.
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 1 ? iStoValue : 1;
                                zabieg0.LiczbaStopniZa = iStoValue;
                                zabieg0.LiczbaStopniPrzed = iStoAll - zabieg0.LiczbaStopniZa;
                                // Landing 2 counts the steps after it that this winder counts
                                // before it, so the two numbers must match. The landing is copied
                                // from the winder after every change.
                                spocz2.LiczbaStopniZa = zabieg0.LiczbaStopniPrzed;

                            }
                            else if (radStopniePrzedZabiegiem.Checked)
                            {

                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[0];
                                GarbeLor.Spocznik2D spocz2 = (GarbeLor.Spocznik2D)data.Spoczniki[2];
                                int iStoValue = (int)(numStopnieZaZabiegiem.Value);
                                // The before count is locked, so the after count trades against
                                // the winder steps. The 3 is taken out of the total here and added
                                // back when LiczbaStopniZabiegowych is set, which keeps the winder
                                // at no fewer than 3 steps. Example: Zabiegowych 5, Za 2 gives
                                // iStoAll 4. Typing 6 stores Za 4, Zabiegowych 3. Typing 0 stores
                                // Za 1, Zabiegowych 6.
                                int iStoAll = zabieg0.LiczbaStopniZabiegowych - 3 + zabieg0.LiczbaStopniZa;
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 1 ? iStoValue : 1;
                                zabieg0.LiczbaStopniZa = iStoValue;
                                zabieg0.LiczbaStopniZabiegowych = iStoAll - zabieg0.LiczbaStopniZa + 3;
                                // Przed is locked in this branch and does not change, so this line
                                // only re-asserts the link to the landing.
                                spocz2.LiczbaStopniZa = zabieg0.LiczbaStopniPrzed;
                            }
                        }
                    }
                    break;
                #endregion //================================================== ^ C_A ^ ==========================================
                #region C_C_1
                case GarbeLor.enTypSchodow.C_ZabiegSpocznik:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 0)
                    {
                        if (!radStopnieZaZabiegiem.Checked)
                        {
                            // Stopnie zabiegowe  /  Stopnie przed zabiegiem
                            if (radStopnieZabiegowe.Checked)
                            {
                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[1];
                                GarbeLor.Spocznik2D spocz3 = (GarbeLor.Spocznik2D)data.Spoczniki[3];
                                int iStoValue = (int)(numStopnieZaZabiegiem.Value);
                                int iStoAll;
                                // Example: Przed 1, Za 5 give iStoAll 6. Typing 2 stores Za 2 and
                                // Przed 4, and landing 3 gets a before count of 2.
                                iStoAll = zabieg0.LiczbaStopniPrzed + zabieg0.LiczbaStopniZa;
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 1 ? iStoValue : 1;
                                zabieg0.LiczbaStopniZa = iStoValue;
                                zabieg0.LiczbaStopniPrzed = iStoAll - zabieg0.LiczbaStopniZa;
                                // In C_C_1, landing 3 counts the steps before it that this winder
                                // counts after it. The landing follows the winder's after count.
                                spocz3.LiczbaStopniPrzed = zabieg0.LiczbaStopniZa;

                            }
                            else if (radStopniePrzedZabiegiem.Checked)
                            {

                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[1];
                                GarbeLor.Spocznik2D spocz3 = (GarbeLor.Spocznik2D)data.Spoczniki[3];
                                int iStoValue = (int)(numStopnieZaZabiegiem.Value);
                                // The 3 is removed here and added back below, as in C_A, so the
                                // winder keeps at least 3 steps. Example: Zabiegowych 4, Za 1 give
                                // iStoAll 2. Typing 5 stores Za 2 and Zabiegowych 3, and landing 3
                                // gets 2.
                                int iStoAll = zabieg0.LiczbaStopniZabiegowych - 3 + zabieg0.LiczbaStopniZa;
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 1 ? iStoValue : 1;
                                zabieg0.LiczbaStopniZa = iStoValue;
                                zabieg0.LiczbaStopniZabiegowych = iStoAll - zabieg0.LiczbaStopniZa + 3;
                                spocz3.LiczbaStopniPrzed = zabieg0.LiczbaStopniZa;
                            }
                        }
                    }
                    break;
                #endregion


                #region C_C_2
                case GarbeLor.enTypSchodow.C_ZabiegZabieg:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 0)
                    {
                        if (!radStopnieZaZabiegiem.Checked)
                        {
                            // Stopnie zabiegowe  /  Stopnie przed zabiegiem
                            if (radStopnieZabiegowe.Checked)
                            {
                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[2];
                                GarbeLor.Zabieg2D zabieg1 = (GarbeLor.Zabieg2D)data.Zabiegi[3];
                                int iStoValue = (int)(numStopnieZaZabiegiem.Value);
                                int iStoAll;
                                // Example: Przed 3, Za 2 give iStoAll 5. Typing 7 stores Za 5 and
                                // Przed 0, and Zabiegi[3].LiczbaStopniPrzed becomes 5.
                                iStoAll = zabieg0.LiczbaStopniPrzed + zabieg0.LiczbaStopniZa;
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                // In this branch the floor is 0, not 1 as in the other branches.
                                // So the first winder of C_C_2 may end up with no steps after it.
                                iStoValue = iStoValue >= 0 ? iStoValue : 0;
                                zabieg0.LiczbaStopniZa = iStoValue;
                                zabieg0.LiczbaStopniPrzed = iStoAll - zabieg0.LiczbaStopniZa;
                                // The two winders of C_C_2 share the steps between them. The after
                                // count of Zabiegi[2] and the before count of Zabiegi[3] must stay
                                // equal, so every edit on either tab copies the changed side
                                // across.
                                zabieg1.LiczbaStopniPrzed =
                                        zabieg0.LiczbaStopniZa;
                            }
                            else if (radStopniePrzedZabiegiem.Checked)
                            {
                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[2];
                                GarbeLor.Zabieg2D zabieg1 = (GarbeLor.Zabieg2D)data.Zabiegi[3];
                                int iStoValue = (int)(numStopnieZaZabiegiem.Value);
                                // Example: Zabiegowych 6, Za 0 give iStoAll 3. Typing 9 stores Za
                                // 3 and Zabiegowych 3. Typing 0 stores Za 0 and Zabiegowych 6.
                                int iStoAll = zabieg0.LiczbaStopniZabiegowych - 3 + zabieg0.LiczbaStopniZa;
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                // This branch also floors the after count at 0, so it matches the
                                // branch above on the first winder of C_C_2.
                                iStoValue = iStoValue >= 0 ? iStoValue : 0;
                                zabieg0.LiczbaStopniZa = iStoValue;
                                zabieg0.LiczbaStopniZabiegowych = iStoAll - zabieg0.LiczbaStopniZa + 3;
                                zabieg1.LiczbaStopniPrzed = zabieg0.LiczbaStopniZa;
                            }
                        }
                    }
                    else if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 1)
                    {
                        if (!radStopnieZaZabiegiem.Checked)
                        {
                            // Stopnie zabiegowe  /  Stopnie przed zabiegiem
                            if (radStopnieZabiegowe.Checked)
                            {
                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[2];
                                GarbeLor.Zabieg2D zabieg1 = (GarbeLor.Zabieg2D)data.Zabiegi[3];
                                int iStoValue = (int)(numStopnieZaZabiegiem.Value);
                                int iStoAll;
                                // On the second tab the edit goes to Zabiegi[3]. Zabiegi[2] then
                                // takes its after count from the new before count of Zabiegi[3].
                                iStoAll = zabieg1.LiczbaStopniPrzed + zabieg1.LiczbaStopniZa;
                                // Example: Zabiegi[3] with Przed 4, Za 2 gives iStoAll 6. Typing 0
                                // is raised to 1, stores Za 1 and Przed 5, and
                                // Zabiegi[2].LiczbaStopniZa becomes 5.
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 1 ? iStoValue : 1;
                                zabieg1.LiczbaStopniZa = iStoValue;
                                zabieg1.LiczbaStopniPrzed = iStoAll - zabieg1.LiczbaStopniZa;
                                zabieg0.LiczbaStopniZa =
                                    zabieg1.LiczbaStopniPrzed;
                            }
                            else if (radStopniePrzedZabiegiem.Checked)
                            {
                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[2];
                                GarbeLor.Zabieg2D zabieg1 = (GarbeLor.Zabieg2D)data.Zabiegi[3];
                                int iStoValue = (int)(numStopnieZaZabiegiem.Value);
                                // Example: Zabiegi[3] with Zabiegowych 5, Za 2 gives iStoAll 4.
                                // Typing 6 stores Za 4 and Zabiegowych 3.
                                int iStoAll = zabieg1.LiczbaStopniZabiegowych - 3 + zabieg1.LiczbaStopniZa;
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 1 ? iStoValue : 1;
                                zabieg1.LiczbaStopniZa = iStoValue;
                                zabieg1.LiczbaStopniZabiegowych = iStoAll - zabieg1.LiczbaStopniZa + 3;
                                // The before count of Zabiegi[3] is locked in this branch, so the
                                // copy only re-asserts the shared value.
                                zabieg0.LiczbaStopniZa = zabieg1.LiczbaStopniPrzed;
                            }
                        }
                    }
                    break;
                    #endregion //================================================== ^ C_C_2 ^ ==========================================

            } // switch

            // AktualizujPorecze and AktualizujPoliczki run before OnChanged, so handlers of
            // Changed read data these calls have already updated.
            data.AktualizujPorecze();
            data.AktualizujPoliczki();

            // Changed is raised even when the switch matched no case or the after count was
            // locked, so listeners may be told of a change when data is the same.
            OnChanged(e);
        }//numStopnieZaZabiegiem_Validated --- CZ.2a


        private void numStopnieZaZabiegiem_ValueChanged(object sender, EventArgs e)
        {
            // ValueChanged also fires when DoPage, or a rollback, sets Value in code. The Focused
            // test lets only the user's own typing or spinning reach the Validated logic. So
            // loading a page never writes back into data and never raises Changed, while each spin
            // step the user makes is applied at once.
            if (!numStopnieZaZabiegiem.Focused)
                return;   // sprawdzenie aktywności UpDown (numStopnieZaZabiegiem) 
                          // jeśli nie ma aktywności aktualne jest zdarzenie
            numStopnieZaZabiegiem_Validated(sender, e);
        }//numStopnieZaZabiegiem_ValueChanged --- CZ.2aa

        // CZ.1 --------
        private void numStopnieZabiegowe_Validated_v1(object sender, EventArgs e)
        {
            // In this variant the winder count may not drop below 3.
            int numStopnieZastosMin = 3;
            // The minimum of 3 applies to every branch below as the lower bound of the winder
            // count.
            switch (data.TypSchodow)
            {
                case GarbeLor.enTypSchodow.C_SpocznikZabieg:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 1)
                    {
                        // BackupValue holds the stored winder count, so a rejected value is
                        // replaced in the box by what data holds.
                        BackupValue = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych;
                        if (!radStopnieZabiegowe.Checked)
                        {
                            if (radStopnieZaZabiegiem.Checked)
                            {
                                // Za is locked, so Przed pays for the change and landing 2 follows
                                // Przed. Example: Przed 2, Zabiegowych 4 give 6, so 3 to 6 is
                                // accepted. Typing 6 stores Przed 0 and landing 2 gets 0; typing 2
                                // puts 4 back.
                                int razemStopnie = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed + ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych;
                                if ((int)numStopnieZabiegowe.Value <= razemStopnie && (int)numStopnieZabiegowe.Value >= numStopnieZastosMin)
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych = (int)numStopnieZabiegowe.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed = razemStopnie - ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych;
                                    ((GarbeLor.Spocznik2D)data.Spoczniki[2]).LiczbaStopniZa =
                                        ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed;
                                    BackupValue = numStopnieZabiegowe.Value;
                                }
                                else
                                    numStopnieZabiegowe.Value = BackupValue;
                            }
                            else if (radStopniePrzedZabiegiem.Checked)
                            {
                                // Example: Za 2, Zabiegowych 4 give 6, so 3 to 5 is accepted.
                                // Typing 5 stores Za 1, and typing 6 puts 4 back. Przed is locked,
                                // so Spoczniki[2] stays as it is.
                                int razemStopnie = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa + ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych;
                                // Requiring at most razemStopnie - 1 keeps LiczbaStopniZa at 1 or
                                // more after the subtraction below.
                                if ((int)numStopnieZabiegowe.Value <= razemStopnie - 1 && (int)numStopnieZabiegowe.Value >= numStopnieZastosMin)
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych = (int)numStopnieZabiegowe.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa = razemStopnie - ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych;
                                    BackupValue = numStopnieZabiegowe.Value;
                                }
                                else
                                    numStopnieZabiegowe.Value = BackupValue;
                            }
                        }
                    }
                    break;
                case GarbeLor.enTypSchodow.C_ZabiegSpocznik:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 0)
                    {
                        // For C_C_1 the winder is Zabiegi[1], and the neighbour is landing 3,
                        // which follows this winder's after count.
                        BackupValue = ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZabiegowych;
                        if (!radStopnieZabiegowe.Checked)
                        {
                            if (radStopnieZaZabiegiem.Checked)
                            {
                                // Za is locked, and landing 3 follows Za, so only the winder
                                // changes. Example: Przed 3, Zabiegowych 3 give 6. Typing 5 stores
                                // Zabiegowych 5 and Przed 1.
                                int razemStopnie = ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniPrzed + ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZabiegowych;
                                if ((int)numStopnieZabiegowe.Value <= razemStopnie && (int)numStopnieZabiegowe.Value >= numStopnieZastosMin)
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZabiegowych = (int)numStopnieZabiegowe.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniPrzed = razemStopnie - ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZabiegowych;
                                    BackupValue = numStopnieZabiegowe.Value;
                                }
                                else
                                    numStopnieZabiegowe.Value = BackupValue;
                            }
                            else if (radStopniePrzedZabiegiem.Checked)
                            {
                                // Za pays for the change here, so landing 3 is updated from it.
                                // Example: Zabiegowych 3, Za 4 give 7, so 3 to 6 is accepted.
                                // Typing 6 stores Za 1, and landing 3 gets 1.
                                int razemStopnie = ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZabiegowych + ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZa;
                                if ((int)numStopnieZabiegowe.Value <= razemStopnie - 1 && (int)numStopnieZabiegowe.Value >= numStopnieZastosMin)
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZabiegowych = (int)numStopnieZabiegowe.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZa = razemStopnie - ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZabiegowych;
                                    ((GarbeLor.Spocznik2D)data.Spoczniki[3]).LiczbaStopniPrzed =
                                        ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZa;
                                    BackupValue = numStopnieZabiegowe.Value;
                                }
                                else
                                    numStopnieZabiegowe.Value = BackupValue;
                            }
                        }
                    }
                    break;
                case GarbeLor.enTypSchodow.C_ZabiegZabieg:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 0)
                    {
                        BackupValue = ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZabiegowych;
                        if (!radStopnieZabiegowe.Checked)
                        {
                            if (radStopnieZaZabiegiem.Checked)
                            {
                                // Za of Zabiegi[2] is locked, and that is the count Zabiegi[3]
                                // shares, so only Przed moves. Example: Przed 2, Zabiegowych 5
                                // give 7. Typing 3 stores Przed 4.
                                int razemStopnie = ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniPrzed + ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZabiegowych;
                                if ((int)numStopnieZabiegowe.Value <= razemStopnie && (int)numStopnieZabiegowe.Value >= numStopnieZastosMin)
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZabiegowych = (int)numStopnieZabiegowe.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniPrzed = razemStopnie - ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZabiegowych;
                                    BackupValue = numStopnieZabiegowe.Value;
                                }
                                else
                                    numStopnieZabiegowe.Value = BackupValue;
                            }
                            else if (radStopniePrzedZabiegiem.Checked)
                            {
                                // Za of Zabiegi[2] absorbs the change and is copied to
                                // Zabiegi[3].LiczbaStopniPrzed. Example: Zabiegowych 3, Za 3 give
                                // 6. Typing 4 stores Za 2, and Zabiegi[3] gets a before count of
                                // 2.
                                int razemStopnie = ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZabiegowych + ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa;
                                if ((int)numStopnieZabiegowe.Value <= razemStopnie && (int)numStopnieZabiegowe.Value >= numStopnieZastosMin)
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZabiegowych = (int)numStopnieZabiegowe.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa = razemStopnie - ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZabiegowych;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed =
                                        ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa;
                                    BackupValue = numStopnieZabiegowe.Value;
                                }
                                else
                                    numStopnieZabiegowe.Value = BackupValue;
                            }
                        }
                    }
                    else if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 1)
                    {
                        BackupValue = ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZabiegowych;
                        if (!radStopnieZabiegowe.Checked)
                        {
                            if (radStopnieZaZabiegiem.Checked)
                            {
                                // Przed of Zabiegi[3] absorbs the change and is copied to the
                                // after count of Zabiegi[2]. Example: Przed 3, Zabiegowych 3 give
                                // 6. Typing 4 stores Przed 2, and Zabiegi[2].LiczbaStopniZa
                                // becomes 2.
                                int razemStopnie = ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed + ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZabiegowych;
                                if ((int)numStopnieZabiegowe.Value <= razemStopnie && (int)numStopnieZabiegowe.Value >= numStopnieZastosMin)
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZabiegowych = (int)numStopnieZabiegowe.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed = razemStopnie - ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZabiegowych;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa =
                                        ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed;
                                    BackupValue = numStopnieZabiegowe.Value;
                                }
                                else
                                    numStopnieZabiegowe.Value = BackupValue;
                            }
                            else if (radStopniePrzedZabiegiem.Checked)
                            {
                                // Only Zabiegi[3] changes, because its before count is locked.
                                // Example: Zabiegowych 3, Za 3 give 6, so 3 to 5 is accepted.
                                // Typing 5 stores Za 1.
                                int razemStopnie = ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZabiegowych + ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZa;
                                if ((int)numStopnieZabiegowe.Value <= razemStopnie - 1 && (int)numStopnieZabiegowe.Value >= numStopnieZastosMin)
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZabiegowych = (int)numStopnieZabiegowe.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZa = razemStopnie - ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZabiegowych;
                                    BackupValue = numStopnieZabiegowe.Value;
                                }
                                else
                                    numStopnieZabiegowe.Value = BackupValue;
                            }
                        }
                    }
                    break;
            }
            data.AktualizujPorecze();
            data.AktualizujPoliczki();
            OnChanged(e);
        }//numStopnieZabiegowe_Validated_v1 --- CZ.1



        // CZ.2a

        private void numStopnieZabiegowe_Validated(object sender, EventArgs e)
        {
            // Every branch floors the winder count at 3. The upper bound depends on which other
            // count is locked. When the winder count itself is locked, no branch writes data.
            switch (data.TypSchodow)
            {
                #region C_A
                case GarbeLor.enTypSchodow.C_SpocznikZabieg:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 1)
                    {
                        if (!radStopnieZabiegowe.Checked)
                        {
                            // Stopnie zabiegowe  /  Stopnie przed zabiegiem
                            if (radStopnieZaZabiegiem.Checked)
                            {
                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[0];
                                GarbeLor.Spocznik2D spocz2 = (GarbeLor.Spocznik2D)data.Spoczniki[2];
                                int iStoValue = (int)(numStopnieZabiegowe.Value);
                                int iStoAll;
                                iStoAll = zabieg0.LiczbaStopniPrzed + zabieg0.LiczbaStopniZabiegowych;
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                // The after count is locked, so the before count trades against
                                // the winder steps. The winder count is clamped to 3..iStoAll.
                                // Example: Przed 2, Zabiegowych 4 gives iStoAll 6. Typing 8 stores
                                // Zabiegowych 6, Przed 0. Typing 1 stores Zabiegowych 3, Przed 3.
                                iStoValue = iStoValue >= 3 ? iStoValue : 3;
                                zabieg0.LiczbaStopniZabiegowych = iStoValue;
                                zabieg0.LiczbaStopniPrzed = iStoAll - zabieg0.LiczbaStopniZabiegowych;
                                spocz2.LiczbaStopniZa = zabieg0.LiczbaStopniPrzed;

                            }
                            else if (radStopniePrzedZabiegiem.Checked)
                            {

                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[0];
                                GarbeLor.Spocznik2D spocz2 = (GarbeLor.Spocznik2D)data.Spoczniki[2];
                                int iStoValue = (int)(numStopnieZabiegowe.Value);
                                // The before count is locked, so the after count pays for the
                                // change. The 1 is taken out of Za and added back below, so Za
                                // never drops under 1. Example: Za 3, Zabiegowych 4 gives iStoAll
                                // 6. Typing 9 stores Zabiegowych 6, Za 1. Typing 2 is raised to 3
                                // and leaves Za 4.
                                int iStoAll = zabieg0.LiczbaStopniZa - 1 + zabieg0.LiczbaStopniZabiegowych;
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 3 ? iStoValue : 3;
                                zabieg0.LiczbaStopniZabiegowych = iStoValue;
                                zabieg0.LiczbaStopniZa = iStoAll + 1 - zabieg0.LiczbaStopniZabiegowych;
                                // Przed is locked in this branch, so the landing link is only
                                // re-asserted.
                                spocz2.LiczbaStopniZa = zabieg0.LiczbaStopniPrzed;
                            }
                        }
                    }
                    break;

                #endregion //================================================== ^ C_A ^ ==========================================
                #region C_C_1
                case GarbeLor.enTypSchodow.C_ZabiegSpocznik:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 0)
                    {
                        if (!radStopnieZabiegowe.Checked)
                        {
                            // Stopnie zabiegowe  /  Stopnie przed zabiegiem
                            if (radStopnieZaZabiegiem.Checked)
                            {
                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[1];
                                GarbeLor.Spocznik2D spocz3 = (GarbeLor.Spocznik2D)data.Spoczniki[3];
                                int iStoValue = (int)(numStopnieZabiegowe.Value);
                                int iStoAll;
                                // Example: Przed 4, Zabiegowych 3 give iStoAll 7. Typing 10 stores
                                // Zabiegowych 7 and Przed 0. Typing 2 is raised to 3 and leaves
                                // Przed 4.
                                iStoAll = zabieg0.LiczbaStopniPrzed + zabieg0.LiczbaStopniZabiegowych;
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 3 ? iStoValue : 3;
                                zabieg0.LiczbaStopniZabiegowych = iStoValue;
                                zabieg0.LiczbaStopniPrzed = iStoAll - zabieg0.LiczbaStopniZabiegowych;
                                // Za is locked in this branch and does not change, so this only
                                // re-asserts the link to landing 3.
                                spocz3.LiczbaStopniPrzed = zabieg0.LiczbaStopniZa;

                            }
                            else if (radStopniePrzedZabiegiem.Checked)
                            {

                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[1];
                                GarbeLor.Spocznik2D spocz3 = (GarbeLor.Spocznik2D)data.Spoczniki[3];
                                int iStoValue = (int)(numStopnieZabiegowe.Value);
                                // Example: Za 2, Zabiegowych 5 give iStoAll 6. Typing 6 or more
                                // stores Zabiegowych 6 and Za 1, and landing 3 then gets a before
                                // count of 1.
                                int iStoAll = zabieg0.LiczbaStopniZa - 1 + zabieg0.LiczbaStopniZabiegowych;
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 3 ? iStoValue : 3;
                                zabieg0.LiczbaStopniZabiegowych = iStoValue;
                                zabieg0.LiczbaStopniZa = iStoAll + 1 - zabieg0.LiczbaStopniZabiegowych;
                                spocz3.LiczbaStopniPrzed = zabieg0.LiczbaStopniZa;
                            }
                        }
                    }
                    break;
                #endregion

                #region C_C_2
                case GarbeLor.enTypSchodow.C_ZabiegZabieg:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 0)
                    {
                        if (!radStopnieZabiegowe.Checked)
                        {
                            // Stopnie zabiegowe  /  Stopnie przed zabiegiem
                            if (radStopnieZaZabiegiem.Checked)
                            {
                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[2];
                                GarbeLor.Zabieg2D zabieg1 = (GarbeLor.Zabieg2D)data.Zabiegi[3];
                                int iStoValue = (int)(numStopnieZabiegowe.Value);
                                int iStoAll;
                                // Example: Przed 1, Zabiegowych 4 give iStoAll 5. Typing 5 stores
                                // Zabiegowych 5 and Przed 0.
                                iStoAll = zabieg0.LiczbaStopniPrzed + zabieg0.LiczbaStopniZabiegowych;
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 3 ? iStoValue : 3;
                                zabieg0.LiczbaStopniZabiegowych = iStoValue;
                                zabieg0.LiczbaStopniPrzed = iStoAll - zabieg0.LiczbaStopniZabiegowych;
                                // Za is locked in this branch, so this copy only re-asserts the
                                // value Zabiegi[3] shares with it.
                                zabieg1.LiczbaStopniPrzed = zabieg0.LiczbaStopniZa;

                            }
                            else if (radStopniePrzedZabiegiem.Checked)
                            {

                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[2];
                                GarbeLor.Zabieg2D zabieg1 = (GarbeLor.Zabieg2D)data.Zabiegi[3];
                                int iStoValue = (int)(numStopnieZabiegowe.Value);
                                // Example: Za 3, Zabiegowych 3 give iStoAll 5. Typing 4 stores
                                // Zabiegowych 4 and Za 2, and Zabiegi[3].LiczbaStopniPrzed becomes
                                // 2.
                                int iStoAll = zabieg0.LiczbaStopniZa - 1 + zabieg0.LiczbaStopniZabiegowych;
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 3 ? iStoValue : 3;
                                zabieg0.LiczbaStopniZabiegowych = iStoValue;
                                zabieg0.LiczbaStopniZa = iStoAll + 1 - zabieg0.LiczbaStopniZabiegowych;
                                zabieg1.LiczbaStopniPrzed = zabieg0.LiczbaStopniZa;
                            }
                        }
                    }
                    else if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 1)
                    {
                        if (!radStopnieZabiegowe.Checked)
                        {
                            // Stopnie zabiegowe  /  Stopnie przed zabiegiem
                            if (radStopnieZaZabiegiem.Checked)
                            {
                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[2];
                                GarbeLor.Zabieg2D zabieg1 = (GarbeLor.Zabieg2D)data.Zabiegi[3];
                                int iStoValue = (int)(numStopnieZabiegowe.Value);
                                int iStoAll;
                                // Example: Zabiegi[3] with Przed 2, Zabiegowych 4 gives iStoAll 6.
                                // Typing 5 stores Zabiegowych 5 and Przed 1, and
                                // Zabiegi[2].LiczbaStopniZa becomes 1.
                                iStoAll = zabieg1.LiczbaStopniPrzed + zabieg1.LiczbaStopniZabiegowych;
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 3 ? iStoValue : 3;
                                zabieg1.LiczbaStopniZabiegowych = iStoValue;
                                zabieg1.LiczbaStopniPrzed = iStoAll - zabieg1.LiczbaStopniZabiegowych;
                                zabieg0.LiczbaStopniZa = zabieg1.LiczbaStopniPrzed;

                            }
                            else if (radStopniePrzedZabiegiem.Checked)
                            {

                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[2];
                                GarbeLor.Zabieg2D zabieg1 = (GarbeLor.Zabieg2D)data.Zabiegi[3];
                                int iStoValue = (int)(numStopnieZabiegowe.Value);
                                // Example: Zabiegi[3] with Za 2, Zabiegowych 3 gives iStoAll 4.
                                // Typing 7 stores Zabiegowych 4 and Za 1.
                                int iStoAll = zabieg1.LiczbaStopniZa - 1 + zabieg1.LiczbaStopniZabiegowych;
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 3 ? iStoValue : 3;
                                zabieg1.LiczbaStopniZabiegowych = iStoValue;
                                zabieg1.LiczbaStopniZa = iStoAll + 1 - zabieg1.LiczbaStopniZabiegowych;
                                // The before count of Zabiegi[3] is locked in this branch, so this
                                // copy only re-asserts the shared value.
                                zabieg0.LiczbaStopniZa = zabieg1.LiczbaStopniPrzed;
                            }
                        }
                    }
                    break;
                    #endregion //================================================== ^ C_C_2 ^ ==========================================

            } // switch

            data.AktualizujPorecze();
            data.AktualizujPoliczki();

            OnChanged(e);
        }//numStopnieZabiegowe_Validated --- CZ.2

        private void numStopnieZabiegowe_ValueChanged(object sender, EventArgs e)
        {
            // The winder count is also set in code by DoPage. The Focused test stops those loads
            // from being re-applied to data and from raising Changed.
            if (!numStopnieZabiegowe.Focused)
                return;   // sprawdzenie aktywności UpDown (numStopnieZabiegowe) 
                          // jeśli nie ma aktywności aktualne jest zdarzenie
            numStopnieZabiegowe_Validated(sender, e);
        }//numStopnieZabiegowe_ValueChanged --- CZ.2a

        // CZ.1 --------
        private void numStopniePrzedZabiegiem_Validated_v1(object sender, EventArgs e)
        {
            switch (data.TypSchodow)
            {
                case GarbeLor.enTypSchodow.C_SpocznikZabieg:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 1)
                    {
                        // BackupValue holds the stored before count, which a rejected entry puts
                        // back into the box.
                        BackupValue = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed;
                        if (!radStopniePrzedZabiegiem.Checked)
                        {
                            // Stopnie zabiegowe / Stopnie za zabiegiem
                            if (radStopnieZabiegowe.Checked)
                            {
                                // Example: Przed 2, Za 3 give iStoAll 5, so values up to 4 are
                                // accepted. Typing 4 stores Przed 4 and Za 1, and landing 2 gets
                                // an after count of 4. Typing 5 puts 2 back.
                                int iStoAll = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed + ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa;
                                if ((int)numStopniePrzedZabiegiem.Value <= iStoAll - 1) //uwzględnie minimum 1
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed = (int)numStopniePrzedZabiegiem.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZa = iStoAll - ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed;
                                    ((GarbeLor.Spocznik2D)data.Spoczniki[2]).LiczbaStopniZa =
                                        ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed;
                                    BackupValue = numStopniePrzedZabiegiem.Value;
                                }
                                else
                                    numStopniePrzedZabiegiem.Value = BackupValue;
                            }
                            else if (radStopnieZaZabiegiem.Checked)
                            {
                                // Example: Zabiegowych 4, Przed 1 give iStoAll 5, so values up to
                                // 3 are accepted. Typing 3 stores Przed 3 and Zabiegowych 2.
                                int iStoAll = ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych + ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed;
                                // Requiring at most iStoAll - 2 keeps LiczbaStopniZabiegowych at 2
                                // or more after the subtraction below.
                                if ((int)numStopniePrzedZabiegiem.Value <= iStoAll - 2)//jak że
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed = (int)numStopniePrzedZabiegiem.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniZabiegowych = iStoAll - ((GarbeLor.Zabieg2D)data.Zabiegi[0]).LiczbaStopniPrzed;
                                    BackupValue = numStopniePrzedZabiegiem.Value;
                                }
                                else
                                    numStopniePrzedZabiegiem.Value = BackupValue;
                            }
                        }
                    }
                    break;
                case GarbeLor.enTypSchodow.C_ZabiegSpocznik:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 0)
                    {
                        BackupValue = ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniPrzed;
                        if (!radStopniePrzedZabiegiem.Checked)
                        {
                            // Stopnie zabiegowe / Stopnie za zabiegiem
                            if (radStopnieZabiegowe.Checked)
                            {
                                // Za pays for the change and landing 3 follows it. Example: Przed
                                // 1, Za 4 give 5. Typing 3 stores Przed 3 and Za 2, and landing 3
                                // gets a before count of 2.
                                int iStoAll = ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniPrzed + ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZa;
                                if ((int)numStopniePrzedZabiegiem.Value <= iStoAll - 1)
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniPrzed = (int)numStopniePrzedZabiegiem.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZa = iStoAll - ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniPrzed;
                                    ((GarbeLor.Spocznik2D)data.Spoczniki[3]).LiczbaStopniPrzed =
                                        ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZa;
                                    BackupValue = numStopniePrzedZabiegiem.Value;
                                }
                                else
                                    numStopniePrzedZabiegiem.Value = BackupValue;
                            }
                            else if (radStopnieZaZabiegiem.Checked)
                            {
                                // Za is locked, so landing 3, which follows Za, is left alone.
                                // Example: Zabiegowych 5, Przed 2 give 7, so values up to 5 are
                                // accepted. Typing 4 stores Przed 4 and Zabiegowych 3.
                                int iStoAll = ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZabiegowych + ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniPrzed;
                                if ((int)numStopniePrzedZabiegiem.Value <= iStoAll - 2)//jak że
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniPrzed = (int)numStopniePrzedZabiegiem.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniZabiegowych = iStoAll - ((GarbeLor.Zabieg2D)data.Zabiegi[1]).LiczbaStopniPrzed;
                                    BackupValue = numStopniePrzedZabiegiem.Value;
                                }
                                else
                                    numStopniePrzedZabiegiem.Value = BackupValue;
                            }
                        }
                    }
                    break;
                case GarbeLor.enTypSchodow.C_ZabiegZabieg:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 0)
                    {
                        BackupValue = ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniPrzed;
                        if (!radStopniePrzedZabiegiem.Checked)
                        {
                            // Stopnie zabiegowe / Stopnie za zabiegiem
                            if (radStopnieZabiegowe.Checked)
                            {
                                // Za of Zabiegi[2] absorbs the change and is copied to the before
                                // count of Zabiegi[3]. Example: Przed 2, Za 3 give 5. Typing 1
                                // stores Za 4, and Zabiegi[3] gets 4.
                                int iStoAll = ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniPrzed + ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa;
                                if ((int)numStopniePrzedZabiegiem.Value <= iStoAll)
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniPrzed = (int)numStopniePrzedZabiegiem.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa = iStoAll - ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniPrzed;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed =
                                        ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa;
                                    BackupValue = numStopniePrzedZabiegiem.Value;
                                }
                                else
                                    numStopniePrzedZabiegiem.Value = BackupValue;
                            }
                            else if (radStopnieZaZabiegiem.Checked)
                            {
                                // Example: Zabiegowych 4, Przed 2 give iStoAll 6, so values up to
                                // 4 are accepted. Typing 0 stores Przed 0 and Zabiegowych 6.
                                int iStoAll = ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZabiegowych + ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniPrzed;
                                if ((int)numStopniePrzedZabiegiem.Value <= iStoAll - 2)//jak że
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniPrzed = (int)numStopniePrzedZabiegiem.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZabiegowych = iStoAll - ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniPrzed;
                                    BackupValue = numStopniePrzedZabiegiem.Value;
                                }
                                else
                                    numStopniePrzedZabiegiem.Value = BackupValue;
                            }
                        }
                    }
                    else if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 1)
                    {
                        BackupValue = ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed;
                        if (!radStopniePrzedZabiegiem.Checked)
                        {
                            // Stopnie zabiegowe / Stopnie za zabiegiem
                            if (radStopnieZabiegowe.Checked)
                            {
                                // Example: Zabiegi[3] with Przed 3, Za 2 gives 5, so values up to
                                // 4 are accepted. Typing 4 stores Przed 4 and Za 1, and
                                // Zabiegi[2].LiczbaStopniZa becomes 4.
                                int iStoAll = ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed + ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZa;
                                if ((int)numStopniePrzedZabiegiem.Value <= iStoAll - 1)
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed = (int)numStopniePrzedZabiegiem.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZa = iStoAll - ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa =
                                        ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed;
                                    BackupValue = numStopniePrzedZabiegiem.Value;
                                }
                                else
                                    numStopniePrzedZabiegiem.Value = BackupValue;
                            }
                            else if (radStopnieZaZabiegiem.Checked)
                            {
                                // Example: Zabiegowych 3, Przed 3 give 6, so values up to 4 are
                                // accepted. Typing 1 stores Przed 1 and Zabiegowych 5, and the
                                // after count of Zabiegi[2] becomes 1.
                                int iStoAll = ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZabiegowych + ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed;
                                if ((int)numStopniePrzedZabiegiem.Value <= iStoAll - 2)//jak że
                                {
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed = (int)numStopniePrzedZabiegiem.Value;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniZabiegowych = iStoAll - ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed;
                                    ((GarbeLor.Zabieg2D)data.Zabiegi[2]).LiczbaStopniZa = ((GarbeLor.Zabieg2D)data.Zabiegi[3]).LiczbaStopniPrzed;
                                    BackupValue = numStopniePrzedZabiegiem.Value;
                                }
                                else
                                    numStopniePrzedZabiegiem.Value = BackupValue;
                            }
                        }
                    }
                    break;
            }
            data.AktualizujPorecze();
            data.AktualizujPoliczki();
            OnChanged(e);
        }//numStopniePrzedZabiegiem_Validated_v1 --- CZ.1



        // CZ.2a

        private void numStopniePrzedZabiegiem_Validated(object sender, EventArgs e)
        {
            // The before count is floored at 0 in every branch, unlike the after count (1) and the
            // winder count (3). The other free count keeps its own minimum through the offset
            // built into iStoAll.
            switch (data.TypSchodow)
            {
                #region C_A
                case GarbeLor.enTypSchodow.C_SpocznikZabieg:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 1)
                    {
                        if (!radStopniePrzedZabiegiem.Checked)
                        {
                            // Stopnie zabiegowe  /  Stopnie przed zabiegiem
                            if (radStopnieZabiegowe.Checked)
                            {
                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[0];
                                GarbeLor.Spocznik2D spocz2 = (GarbeLor.Spocznik2D)data.Spoczniki[2];
                                int iStoValue = (int)(numStopniePrzedZabiegiem.Value);
                                int iStoAll;
                                // The 1 removed here is added back when Za is set, so the after
                                // count stays at least 1 while Przed may go down to 0. Example:
                                // Przed 2, Za 3 gives iStoAll 4. Typing 6 stores Przed 4, Za 1.
                                // Typing 0 stores Przed 0, Za 5.
                                iStoAll = zabieg0.LiczbaStopniPrzed + zabieg0.LiczbaStopniZa - 1; // tylko tu jeden!
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 0 ? iStoValue : 0;
                                zabieg0.LiczbaStopniPrzed = iStoValue;
                                zabieg0.LiczbaStopniZa = iStoAll + 1 - zabieg0.LiczbaStopniPrzed;
                                // Przed was just changed, so landing 2 takes it as its after
                                // count.
                                spocz2.LiczbaStopniZa = zabieg0.LiczbaStopniPrzed;

                            }
                            else if (radStopnieZaZabiegiem.Checked)
                            {

                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[0];
                                GarbeLor.Spocznik2D spocz2 = (GarbeLor.Spocznik2D)data.Spoczniki[2];
                                int iStoValue = (int)(numStopniePrzedZabiegiem.Value);
                                // The after count is locked, so Przed trades against the winder
                                // steps. The 3 taken out here and added back below keeps the
                                // winder at least 3 steps. Example: Przed 1, Zabiegowych 5 gives
                                // iStoAll 3. Typing 5 stores Przed 3, Zabiegowych 3. Typing 0
                                // stores Przed 0, Zabiegowych 6.
                                int iStoAll = zabieg0.LiczbaStopniPrzed + zabieg0.LiczbaStopniZabiegowych - 3;
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 0 ? iStoValue : 0;
                                zabieg0.LiczbaStopniPrzed = iStoValue;
                                zabieg0.LiczbaStopniZabiegowych = iStoAll - zabieg0.LiczbaStopniPrzed + 3;
                                // Przed was just changed, so landing 2 must follow it here.
                                spocz2.LiczbaStopniZa = zabieg0.LiczbaStopniPrzed;
                            }
                        }
                    }
                    break;


                #endregion //================================================== ^ C_A ^ ==========================================
                #region C_C_1
                case GarbeLor.enTypSchodow.C_ZabiegSpocznik:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 0)
                    {
                        if (!radStopniePrzedZabiegiem.Checked)
                        {
                            // Stopnie zabiegowe  /  Stopnie przed zabiegiem
                            if (radStopnieZabiegowe.Checked)
                            {
                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[1];
                                GarbeLor.Spocznik2D spocz3 = (GarbeLor.Spocznik2D)data.Spoczniki[3];
                                int iStoValue = (int)(numStopniePrzedZabiegiem.Value);
                                int iStoAll;
                                // Example: Przed 3, Za 2 give iStoAll 4. Typing 5 stores Przed 4
                                // and Za 1, and landing 3 gets a before count of 1.
                                iStoAll = zabieg0.LiczbaStopniPrzed + zabieg0.LiczbaStopniZa - 1;
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 0 ? iStoValue : 0;
                                zabieg0.LiczbaStopniPrzed = iStoValue;
                                zabieg0.LiczbaStopniZa = iStoAll + 1 - zabieg0.LiczbaStopniPrzed;
                                // Za was just recomputed, so landing 3 takes its before count from
                                // it.
                                spocz3.LiczbaStopniPrzed = zabieg0.LiczbaStopniZa;

                            }
                            else if (radStopnieZaZabiegiem.Checked)
                            {

                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[1];
                                GarbeLor.Spocznik2D spocz3 = (GarbeLor.Spocznik2D)data.Spoczniki[3];
                                int iStoValue = (int)(numStopniePrzedZabiegiem.Value);
                                // Example: Przed 2, Zabiegowych 4 give iStoAll 3. Typing 3 stores
                                // Przed 3 and Zabiegowych 3. Typing 0 stores Przed 0 and
                                // Zabiegowych 6.
                                int iStoAll = zabieg0.LiczbaStopniPrzed + zabieg0.LiczbaStopniZabiegowych - 3;
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 0 ? iStoValue : 0;
                                zabieg0.LiczbaStopniPrzed = iStoValue;
                                zabieg0.LiczbaStopniZabiegowych = iStoAll - zabieg0.LiczbaStopniPrzed + 3;
                                // Za is locked in this branch, so copying it only re-asserts the
                                // link.
                                spocz3.LiczbaStopniPrzed = zabieg0.LiczbaStopniZa;
                            }
                        }
                    }
                    break;
                #endregion

                #region C_C_2
                case GarbeLor.enTypSchodow.C_ZabiegZabieg:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 0)
                    {
                        if (!radStopniePrzedZabiegiem.Checked)
                        {
                            // Stopnie zabiegowe  /  Stopnie przed zabiegiem
                            if (radStopnieZabiegowe.Checked)
                            {
                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[2];
                                GarbeLor.Zabieg2D zabieg1 = (GarbeLor.Zabieg2D)data.Zabiegi[3];
                                int iStoValue = (int)(numStopniePrzedZabiegiem.Value);
                                int iStoAll;
                                // Example: Przed 0, Za 4 give iStoAll 3. Typing 2 stores Przed 2
                                // and Za 2.
                                iStoAll = zabieg0.LiczbaStopniPrzed + zabieg0.LiczbaStopniZa - 1; // tylko tu jeden!
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 0 ? iStoValue : 0;
                                zabieg0.LiczbaStopniPrzed = iStoValue;
                                zabieg0.LiczbaStopniZa = iStoAll + 1 - zabieg0.LiczbaStopniPrzed;
                                // Za was recomputed, so the before count of Zabiegi[3] follows it
                                // to keep the shared steps equal.
                                zabieg1.LiczbaStopniPrzed = zabieg0.LiczbaStopniZa;

                            }
                            else if (radStopnieZaZabiegiem.Checked)
                            {

                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[2];
                                GarbeLor.Zabieg2D zabieg1 = (GarbeLor.Zabieg2D)data.Zabiegi[3];
                                int iStoValue = (int)(numStopniePrzedZabiegiem.Value);
                                // Example: Przed 1, Zabiegowych 5 give iStoAll 3. Typing 0 stores
                                // Przed 0 and Zabiegowych 6.
                                int iStoAll = zabieg0.LiczbaStopniPrzed + zabieg0.LiczbaStopniZabiegowych - 3;
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 0 ? iStoValue : 0;
                                zabieg0.LiczbaStopniPrzed = iStoValue;
                                zabieg0.LiczbaStopniZabiegowych = iStoAll - zabieg0.LiczbaStopniPrzed + 3;
                                // Za is locked in this branch, so this copy only re-asserts the
                                // shared value.
                                zabieg1.LiczbaStopniPrzed = zabieg0.LiczbaStopniZa;
                            }
                        }
                    }
                    else if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 1)
                    {
                        if (!radStopniePrzedZabiegiem.Checked)
                        {
                            // Stopnie zabiegowe  /  Stopnie przed zabiegiem
                            if (radStopnieZabiegowe.Checked)
                            {
                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[2];
                                GarbeLor.Zabieg2D zabieg1 = (GarbeLor.Zabieg2D)data.Zabiegi[3];
                                int iStoValue = (int)(numStopniePrzedZabiegiem.Value);
                                int iStoAll;
                                // Example: Zabiegi[3] with Przed 1, Za 3 gives iStoAll 3. Typing 0
                                // stores Przed 0 and Za 4, and Zabiegi[2].LiczbaStopniZa becomes
                                // 0.
                                iStoAll = zabieg1.LiczbaStopniPrzed + zabieg1.LiczbaStopniZa - 1; // tylko tu jeden!
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 0 ? iStoValue : 0;
                                zabieg1.LiczbaStopniPrzed = iStoValue;
                                zabieg1.LiczbaStopniZa = iStoAll + 1 - zabieg1.LiczbaStopniPrzed;
                                // The before count of Zabiegi[3] changed, so the after count of
                                // Zabiegi[2] follows it to keep the shared steps equal.
                                zabieg0.LiczbaStopniZa = zabieg1.LiczbaStopniPrzed;

                            }
                            else if (radStopnieZaZabiegiem.Checked)
                            {

                                GarbeLor.Bieg2D bieg0 = (GarbeLor.Bieg2D)data.Biegi[0];
                                GarbeLor.Zabieg2D zabieg0 = (GarbeLor.Zabieg2D)data.Zabiegi[2];
                                GarbeLor.Zabieg2D zabieg1 = (GarbeLor.Zabieg2D)data.Zabiegi[3];
                                int iStoValue = (int)(numStopniePrzedZabiegiem.Value);
                                // Example: Zabiegi[3] with Przed 2, Zabiegowych 3 gives iStoAll 2.
                                // Typing 4 is cut to 2, which leaves Zabiegowych 3.
                                int iStoAll = zabieg1.LiczbaStopniPrzed + zabieg1.LiczbaStopniZabiegowych - 3;
                                iStoValue = iStoValue <= iStoAll ? iStoValue : iStoAll;
                                iStoValue = iStoValue >= 0 ? iStoValue : 0;
                                zabieg1.LiczbaStopniPrzed = iStoValue;
                                zabieg1.LiczbaStopniZabiegowych = iStoAll - zabieg1.LiczbaStopniPrzed + 3;
                                // Przed of Zabiegi[3] may have changed, so the after count of
                                // Zabiegi[2] takes the new value.
                                zabieg0.LiczbaStopniZa = zabieg1.LiczbaStopniPrzed;
                            }
                        }
                    }
                    break;
                    #endregion //================================================== ^ C_C_2 ^ ==========================================

            } // switch

            data.AktualizujPorecze();
            data.AktualizujPoliczki();

            OnChanged(e);
        }//numStopniePrzedZabiegiem_Validated --- CZ.2

        private void numStopniePrzedZabiegiem_ValueChanged(object sender, EventArgs e)
        {
            // The before count is set in code by DoPage as well. Only a focused, user-driven
            // change runs the Validated logic.
            if (!numStopniePrzedZabiegiem.Focused)
                return;   // sprawdzenie aktywności UpDown (numStopniePrzedZabiegiem) 
                          // jeśli nie ma aktywności aktualne jest zdarzenie
            numStopniePrzedZabiegiem_Validated(sender, e);
        }//numStopniePrzedZabiegiem_ValueChanged --- CZ.2a

        /// <summary>
        /// Click is used rather than CheckedChanged. Checked already holds the new state when Click
        /// is raised, and setting Checked in DoPage does not raise Click, so loading a page does
        /// not write back.
        /// </summary>
        private void chkPokazSciezkeZabiegu_Click(object sender, EventArgs e)
        {
            // The flag goes to the same Zabiegi entry DoPage loads for this type and tab. With no
            // match nothing is stored, but Changed is still raised.
            switch (data.TypSchodow)
            {
                case GarbeLor.enTypSchodow.C_SpocznikZabieg:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 1)
                        ((GarbeLor.Zabieg2D)data.Zabiegi[0]).PokazSciezke = chkPokazSciezkeZabiegu.Checked;
                    break;
                case GarbeLor.enTypSchodow.C_ZabiegSpocznik:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 0)
                        ((GarbeLor.Zabieg2D)data.Zabiegi[1]).PokazSciezke = chkPokazSciezkeZabiegu.Checked;
                    break;
                case GarbeLor.enTypSchodow.C_ZabiegZabieg:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 0)
                        ((GarbeLor.Zabieg2D)data.Zabiegi[2]).PokazSciezke = chkPokazSciezkeZabiegu.Checked;
                    else if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 1)
                        ((GarbeLor.Zabieg2D)data.Zabiegi[3]).PokazSciezke = chkPokazSciezkeZabiegu.Checked;
                    break;
            }

            // Only the display flag changes, so this handler raises Changed without calling
            // AktualizujPorecze or AktualizujPoliczki.
            OnChanged(e);
        }//--- chkPokazSciezkeZabiegu_Click

        /// <summary>
        /// Public, so the host may call it as well. It removes every item from lvSzerStopniZab and
        /// adds none.
        /// </summary>
        public void Odswiez_lvSzerStopniZab()
        {
            lvSzerStopniZab.Items.Clear();
        }

        /// <summary>
        /// The decimal from the box is cast to float for data. The designer sets two decimal places
        /// and a Minimum of 1, so values below 1 never reach this point.
        /// </summary>
        private void numSzerStopniaZabiegowego_Validated(object sender, EventArgs e)
        {
            // The width goes to the same Zabiegi entry DoPage showed. For any other type or tab
            // nothing is stored, but the update calls and Changed still run.
            switch (data.TypSchodow)
            {
                case GarbeLor.enTypSchodow.C_SpocznikZabieg:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 1)
                        ((GarbeLor.Zabieg2D)data.Zabiegi[0]).SzerokoscStopniaZabiegowego = (float)numSzerStopniaZabiegowego.Value;
                    break;
                case GarbeLor.enTypSchodow.C_ZabiegSpocznik:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 0)
                        ((GarbeLor.Zabieg2D)data.Zabiegi[1]).SzerokoscStopniaZabiegowego = (float)numSzerStopniaZabiegowego.Value;
                    break;
                case GarbeLor.enTypSchodow.C_ZabiegZabieg:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 0)
                        ((GarbeLor.Zabieg2D)data.Zabiegi[2]).SzerokoscStopniaZabiegowego = (float)numSzerStopniaZabiegowego.Value;
                    else if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 1)
                        ((GarbeLor.Zabieg2D)data.Zabiegi[3]).SzerokoscStopniaZabiegowego = (float)numSzerStopniaZabiegowego.Value;
                    break;
            }

            data.AktualizujPorecze();
            data.AktualizujPoliczki();

            // As in the count handlers, Changed is raised only after AktualizujPorecze and
            // AktualizujPoliczki have run.
            OnChanged(e);
        }//numSzerStopniaZabiegowego_Validated

        private void numSzerStopniaZabiegowego_ValueChanged(object sender, EventArgs e)
        {
            // DoPage loads the width from data, and that load must not be written back or raise
            // Changed. The Focused test filters it out.
            if (!numSzerStopniaZabiegowego.Focused)
                return;   // sprawdzenie aktywności UpDown (numSzerStopniaZabiegowego) 
                          // jeśli nie ma aktywności aktualne jest zdarzenie
            numSzerStopniaZabiegowego_Validated(sender, e);
        }

        private void numOdlegloscOdWewnPoliczka_Validated(object sender, EventArgs e)
        {
            float myValue;
            // The offset is capped at the width of Biegi[0], whichever winder is being edited.
            // Example: with Szerokosc 90, typing 120 stores 90. The lower end is bounded only by
            // the box Minimum of 0.
            myValue = (float)numOdlegloscOdWewnPoliczka.Value <= ((GarbeLor.Bieg2D)data.Biegi[0]).Szerokosc ? (float)numOdlegloscOdWewnPoliczka.Value : ((GarbeLor.Bieg2D)data.Biegi[0]).Szerokosc;
            // The clamped value is stored in the winder chosen by the usual type and tab mapping.
            // With no match nothing is stored, but the update calls and Changed still run.
            switch (data.TypSchodow)
            {
                case GarbeLor.enTypSchodow.C_SpocznikZabieg:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 1)
                        ((GarbeLor.Zabieg2D)data.Zabiegi[0]).OdstepOdWewnPoliczka = myValue;
                    break;
                case GarbeLor.enTypSchodow.C_ZabiegSpocznik:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 0)
                        ((GarbeLor.Zabieg2D)data.Zabiegi[1]).OdstepOdWewnPoliczka = myValue;
                    break;
                case GarbeLor.enTypSchodow.C_ZabiegZabieg:
                    if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 0)
                        ((GarbeLor.Zabieg2D)data.Zabiegi[2]).OdstepOdWewnPoliczka = myValue;
                    else if (((frmPropsKonstr_C)this.Parent).tabControlSpoczZab.SelectedIndex == 1)
                        ((GarbeLor.Zabieg2D)data.Zabiegi[3]).OdstepOdWewnPoliczka = myValue;
                    break;
            }

            data.AktualizujPorecze();
            data.AktualizujPoliczki();
            OnChanged(e);
        }

        private void numOdlegloscOdWewnPoliczka_ValueChanged(object sender, EventArgs e)
        {
            // Loading the offset in DoPage does not reach the clamp below, because the box is not
            // focused at that point.
            if (!numOdlegloscOdWewnPoliczka.Focused)
                return;   // sprawdzenie aktywności UpDown (numOdlegloscOdWewnPoliczka) 
                          // jeśli nie ma aktywności aktualne jest zdarzenie
            numOdlegloscOdWewnPoliczka_Validated(sender, e);

        }//--- numOdlegloscOdWewnPoliczka_ValueChanged
        #endregion
    }
}
