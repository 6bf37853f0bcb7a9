/*
 * Hosts one hidden property panel per stair family (I, L, U, C, O) inside a borderless form and
 * shows the panel matching the stair type of the shared Schody2D data. On load, DockForms builds
 * the panels from a fixed key list, docks each one into this form, hides it and subscribes to its
 * Changed event, which is re-raised as this form's Changed. DoPage hides all panels when the stair
 * type differs from the last one seen, then shows and refreshes the matching panel. SetData hands
 * new data to every panel, while GetDefaultSize and GetDefaultName ask only the panel matching the
 * current type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;

namespace SP_Forms{
  public class frmKonstrPlus : System.Windows.Forms.Form, IDockableForm{
    protected override void Dispose(bool disposing){
      if (disposing && components != null){ components.Dispose(); }
      base.Dispose(disposing);
    }



    #region Konstruktor i zasoby

    /// <summary>
    /// Stair data shared with every docked panel; panels are created on Load with this value, so a
    /// SetData call before Load only replaces this field and the panels later start with the new
    /// value.
    /// </summary>
    private Schody2D data;
    /// <summary>
    /// Filled in the same order as liDockedFormsDefSizes, so index i of both lists refers to the
    /// same panel.
    /// </summary>
    private List<Form> liDockedForms = new List<Form>();
    private List<Size> liDockedFormsDefSizes = new List<Size>();

    public frmKonstrPlus(Schody2D myData){
      InitializeComponent();
      data = myData;
    }

    private void frmKonstrPlus_Load(object sender, EventArgs e){
      DockForms();
    }

    /// <summary>
    /// Stair type for which panels were last shown; starting at I_BezSpocznika means a first DoPage
    /// with that type skips the hiding step, which does no harm because DockForms leaves every
    /// panel hidden.
    /// </summary>
    enTypSchodow typSchodowBackup = enTypSchodow.I_BezSpocznika;



    ///<summary> Zwraca listê z nazwami formularzy do ukrycia w IDockableForm (z wyj¹tkiem  
    /// tych, bez nazwy).</summary>
    private List<System.Collections.DictionaryEntry> GetPanelNames_KonstrPlus(){
      // Each key selects a panel class in DockForms and becomes that panel's Name.
      List<System.Collections.DictionaryEntry> liPanelsNames =  
        new List<System.Collections.DictionaryEntry>();
      liPanelsNames.Add(new System.Collections.DictionaryEntry("panKonstrPlus_I", "Parametry - Typ I"));
      liPanelsNames.Add(new System.Collections.DictionaryEntry("panKonstrPlus_L", "Parametry - Typ L"));
      liPanelsNames.Add(new System.Collections.DictionaryEntry("panKonstrPlus_U", "Parametry - Typ U"));
      liPanelsNames.Add(new System.Collections.DictionaryEntry("panKonstrPlus_C", "Parametry - Typ C"));
      liPanelsNames.Add(new System.Collections.DictionaryEntry("panKonstrPlus_O", "Parametry - Typ O"));
      return liPanelsNames;
    }

    private void DockForms(){
      List<System.Collections.DictionaryEntry> liPanelsNames = GetPanelNames_KonstrPlus();
            
      Form form = null;
      foreach (System.Collections.DictionaryEntry de in liPanelsNames){
        switch (de.Key.ToString()){
          case "panKonstrPlus_I" : form = new frmPropsKonstr_I(data); break;
          case "panKonstrPlus_L" : form = new frmPropsKonstr_L(data); break;
          case "panKonstrPlus_U" : form = new frmPropsKonstr_U(data); break;
          case "panKonstrPlus_C" : form = new frmPropsKonstr_C(data); break;
          case "panKonstrPlus_O" : form = new frmPropsKonstr_O(data); break;
          default: form = new frmPropsKonstr_I(data); break;
        }
        ((IDockableForm)form).Changed += new System.EventHandler(frmKonstrPlus_Changed);
        form.Name = de.Key.ToString();

        //zapamiêtuje pocz¹tkowe wymiary formularza - zostan¹ ustawione 
        // ewentualnie przy nowym rysowaniu schodów / otwarciu pliku
        liDockedFormsDefSizes.Add(form.Size);

        cUtilities.DockWinInControl(form, this);
       // Hidden right after docking so that only DoPage decides which panel is visible.
       form.Visible = false;

        liDockedForms.Add(form);
      }
    }

    private void frmKonstrPlus_Changed(object sender, EventArgs e){
      OnChanged(e);
    }

    #endregion Konstruktor i zasoby


    #region Logika wyswietlania kontrolek dockowalnych

    ///<summary> Zwraca Control zadokowany do this odpowiadaj¹cy typowi schodów </summary>
    private IDockableForm GetDockedForm(enTypSchodow typSchodow){
      Type dockedControlType = GetDockedFormType(typSchodow);

      // Compares exact runtime types, so a subclass of a panel class would not match; with no
      // matching control, for example before Load has run, the result is null.
      foreach (Control con in this.Controls){
        if (con.GetType().Equals(dockedControlType)){
          return (IDockableForm)con;
        }
      }
      return null;
    }

    ///<summary> Zwraca typ Control zadokowanego do this odpowiadaj¹cy typowi schodów  </summary>
    private static Type GetDockedFormType(enTypSchodow typSchodow){
      Type dockedControlType = null;

      // Several variants share one panel, e.g. L_Zabiegowe and L_ZeSpocznikiem both map to
      // frmPropsKonstr_L, and all four C variants map to frmPropsKonstr_C; any value not listed
      // leaves the result null.
      switch (typSchodow){
        case enTypSchodow.I_BezSpocznika           : dockedControlType = typeof(frmPropsKonstr_I); break;
        case enTypSchodow.I_ZeSpocznikiem          : dockedControlType = typeof(frmPropsKonstr_I); break;
        case enTypSchodow.L_ZeSpocznikiem            : dockedControlType = typeof(frmPropsKonstr_L); break;
        case enTypSchodow.L_Zabiegowe             : dockedControlType = typeof(frmPropsKonstr_L); break;
        case enTypSchodow.U_ZeSpocznikiem            : dockedControlType = typeof(frmPropsKonstr_U); break;
        case enTypSchodow.U_Zabiegowe             : dockedControlType = typeof(frmPropsKonstr_U); break;
        case enTypSchodow.C_SpocznikSpocznik            : dockedControlType = typeof(frmPropsKonstr_C); break;
        case enTypSchodow.C_SpocznikZabieg             : dockedControlType = typeof(frmPropsKonstr_C); break;
        case enTypSchodow.C_ZabiegSpocznik           : dockedControlType = typeof(frmPropsKonstr_C); break;
        case enTypSchodow.C_ZabiegZabieg            : dockedControlType = typeof(frmPropsKonstr_C); break;
        case enTypSchodow.O_ZeSpocznikiem            : dockedControlType = typeof(frmPropsKonstr_O); break;
        case enTypSchodow.O_BezSpocznika             : dockedControlType = typeof(frmPropsKonstr_O); break;
      }
      return dockedControlType;
    }

   

    public void DoPage(){
      // Panels are hidden only on a type change, so repeated calls with the same type keep the
      // current panel visible and just refresh it.
      if (this.typSchodowBackup != data.TypSchodow){
        foreach (Form form in this.liDockedForms){
          form.Visible = false;
        }
        this.typSchodowBackup = this.data.TypSchodow;
      }

      IDockableForm dockedCon = GetDockedForm(data.TypSchodow);
      ((Control)dockedCon).Visible = true;
      dockedCon.DoPage();
    }
    #endregion Logika wyswietlania kontrolek dockowalnych


    #region Publiczny interfejs IDockableForm

    void IDockableForm.DoPage(){
      DoPage();
    }

    ///<summary>Zwraca domyœlny rozmiar dla formularza </summary>
    public System.Drawing.Size GetDefaultSize(){
      // Without data there is no stair type to choose a panel, so a zero size is returned instead.
      if (this.data == null){ return new Size(0, 0); }
      IDockableForm dockedControl = GetDockedForm(this.data.TypSchodow);
      return dockedControl.GetDefaultSize();
    }

    ///<summary>Zwraca domyœln¹ nazwê im³¹ dla formularza </summary>
    public string GetDefaultName(){
      // Without data an empty name is returned instead of asking a panel.
      if (this.data == null){ return ""; }
      IDockableForm dockedControl = GetDockedForm(this.data.TypSchodow);
      return dockedControl.GetDefaultName();
    }

    public event EventHandler Changed;

    ///<summary> Zwraca Schody zawieraj¹ce tylko ustawienia dla takich schodów. </summary> 
    public Schody2D GetData(){ return data; }

    ///<summary> Przypisuje wartoœæ do pola data i do zadokowanych formularzy.</summary>
    public void SetData(Schody2D value){
      data = value;

      // Every docked panel gets the new data, not just the visible one; an exception from one
      // panel is swallowed so the remaining panels are still updated.
      foreach (Form form in this.liDockedForms){
        try
        { ((IDockableForm)form).SetData(value); }
        catch (Exception){ }
      }
    }

    protected virtual void OnChanged(EventArgs e){
      // Raises the event with this form as sender, so subscribers see the host rather than the
      // inner panel that changed.
      if (Changed != null){
        Changed(this, e);
      }
    }

    #endregion  Publiczny interfejs IDockableForm

    #region Designer

    private System.ComponentModel.IContainer components;

    private void InitializeComponent(){
      this.SuspendLayout();
      // 
      // frmKonstrPlus
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(312, 305);
      this.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Name = "frmKonstrPlus";
      this.Text = "frmKonstrPlus";
      this.Load += new System.EventHandler(this.frmKonstrPlus_Load);
      this.ResumeLayout(false);

    }
    #endregion Designer
  }
}
