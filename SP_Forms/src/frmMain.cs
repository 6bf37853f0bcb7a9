/*
 * A multi-document window edits a project made of stair documents (Schody2D objects held in
 * myStairProject.Docs). Each document gets one frmStairPreview MDI child, one item in
 * listViewDocuments and, while active, the frmProps panel docked on the right. Creating, opening
 * or importing a document follows the same path: build or deserialize the data, give it shared
 * settings and the project's OS object, wrap it in a preview form, register the child's Load,
 * FormClosed, GotFocus and ViewModeChanged handlers, and append a list item. Activating a child
 * sends its data to the properties panel and to wPreviewMax, an extra preview form docked over the
 * MDI area that shows the active document in single-view mode. Projects, application settings and
 * a last-project snapshot are written and read with BinaryFormatter.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

using RaldeRio;
using SP_Data;
using GarbeLor;
using RaldeRio.SP_Presentation;

using System.Reflection;
using dkWinControlsLib;
using RaldeRio.SP_PrintPreviewDialog;



namespace SP_Forms
{
  /// <summary>
  /// The form keeps myStairProject.Docs and listViewDocuments.Items in the same order, one item per
  /// document, because DeleteDoc removes both collections at the same index; every path that adds a
  /// document appends to both in step.
  /// </summary>
  public class frmMain : Form
  {
      #region var
      frmProjectExplorer   wProjExplorer;
      frmProps             wProps;
      /// <summary>
      /// The preview child that was created, loaded or activated most recently; in multi-view the
      /// toolbar and menu handlers act on its document.
      /// </summary>
      frmStairPreview      myActiveMDIForm;
      /// <summary>
      /// Not an MDI child. It is docked into frmMain itself, and frmMain_MdiChildActivate points
      /// its Data at the active child's Data object, so in single view it draws the very document
      /// the active child holds.
      /// </summary>
      frmStairPreview      wPreviewMax;

      /// <summary>
      /// Replaced as a whole by LoadAppSettingsFromFile during Load and written back in
      /// frmMain_FormClosing; new documents copy description, run-line and color settings from it.
      /// </summary>
      cAppSettings myAppSettings = new cAppSettings();

      GarbeLor.cStairProject _myStairProject;
      /// <summary>
      /// The getter never returns null. If the backing field is empty it creates a new project and
      /// at once writes the state file, so a read after a close or a failed load yields a fresh
      /// empty project. The setter writes the state file only for a non-null value.
      /// </summary>
      public GarbeLor.cStairProject myStairProject 
      {
          get 
          {
              if (_myStairProject == null)
              {
                  _myStairProject = new GarbeLor.cStairProject();
                  SaveProjectStateToFile();
              }
              return _myStairProject;
          }

          set 
          {
              _myStairProject = value;

              if (_myStairProject != null)
              {
                  SaveProjectStateToFile();
              }
          } 
            
      }
      /// <summary>
      /// Switches between showing only wPreviewMax and showing all preview children. The setter
      /// redoes its whole UI block even when the value does not change, which is why other methods
      /// write IsSingleView = IsSingleView to refresh the view after adding a document.
      /// </summary>
      public bool IsSingleView
      {
          get
          {
              return m_IsSingelView;
          }
          set
          {
              m_IsSingelView = value;
              if (value == true)
              {
                  // Every child is marked inactive first, and only then wPreviewMax is marked
                  // active and brought to the front, so just the full-size preview counts as the
                  // active one.
                  foreach (frmStairPreview myForm in this.MdiChildren)
                  {
                      myForm.IsActivePreview = false;
                  }
                  // The true branch reads wPreviewMax.Data.Name, so it must run only after a
                  // document has been activated and wPreviewMax.Data has been assigned.
                  wPreviewMax.IsActivePreview = true;
                  this.wPreviewMax.BringToFront();
                  this.wPreviewMax.Dock = DockStyle.Fill;
                  this.wPreviewMax.Show();
                  this.wPreviewMax.Text = wPreviewMax.Data.Name;
                  this.wPreviewMax.Name = wPreviewMax.Data.Name;
                  this.widokPojedyńczegoDokumentuToolStripMenuItem.Checked = true;
                  this.widokWieluDokumentówToolStripMenuItem.Checked = false;
                  tsBtnSingleView.Checked = true;
                  tsBtnMultiView.Checked = false;
                  // The full-size preview gets the same view type, drawing selection and side view
                  // that are stored in its data.
                  SetPreviewFormToolbar(wPreviewMax.Data, wPreviewMax);
              }
              else
              {
                  // In multi-view each child's toolbar is rebuilt from its own data before the
                  // child is marked active again, so it comes back in the view mode it had before.
                  wPreviewMax.IsActivePreview = false;
                  foreach (frmStairPreview myForm in this.MdiChildren)
                  {
                      SetPreviewFormToolbar(myForm.Data, myForm);
                      myForm.IsActivePreview = true;
                  }
                  this.wPreviewMax.Hide();
                  this.widokPojedyńczegoDokumentuToolStripMenuItem.Checked = false;
                  this.widokWieluDokumentówToolStripMenuItem.Checked = true;
                  tsBtnSingleView.Checked = false;
                  tsBtnMultiView.Checked = true;
              }
          }
      }
      /// <summary>
      /// Backing field for IsSingleView, starting as true. frmMain_Load sets it directly from the
      /// settings, so the setter's UI work does not run before any document exists.
      /// </summary>
      private Boolean m_IsSingelView = true;

      #endregion var

      /// <summary>
      /// Filled by LoadProjectStateFromFile with the snapshot read from the user data folder, or
      /// set to null when reading fails.
      /// </summary>
      GarbeLor.cStairProject m_LastProjectState;
      /// <summary>
      /// The list item text taken in BeforeLabelEdit. AfterLabelEdit uses it to check that the
      /// edited item was not renamed in the meantime and to find the matching document by its old
      /// name.
      /// </summary>
      private string labelEditText = "";

      #region creator

      public frmMain()
      {
          InitializeComponent();
          //pole MainMenuStrip zasłania właściwość formy: bez tego lista okien w menu Okno jest pusta
          base.MainMenuStrip = MainMenuStrip;

          // The version text is stored on the about dialog's static field before any dialog can be
          // opened.
          global::RaldeRio.SP_Presentation.frmProgramInfo.myAppVersion = GetApplicationVersion();
      }

      /// <summary>
      /// Builds "&lt;assembly version&gt; / &lt;last write time of the executable&gt;", with the
      /// time formatted in the current culture. The build time comes from the file system and not
      /// from the assembly, so copying the executable changes it.
      /// </summary>
      public static string GetApplicationVersion()
      {
          DateTime buildDate = File.GetLastWriteTime(Application.ExecutablePath);
          //Get a reference to the assembly.
          Assembly A = Assembly.GetExecutingAssembly();
          //Get a reference to the assemblies name.
          AssemblyName AN = A.GetName();
          string Version = AN.Version.ToString();

          return Version + " / " + buildDate.ToString();
      }
      #endregion creator

      #region zmiana fontu w dockowalnych oknach

      /// <summary>
      /// Recursively Change Font of a control and its children
      /// </summary>
      /// <param name="ctrl">Control whose font is to be changed</param>
      /// <param name="myFont">Font to be applied</param>
      private void ChangeFont(Control ctrl, Font myFont)
      {
          // Only fonts that are not bold, on controls whose ForeColor is exactly
          // SystemColors.ControlText, are replaced, so bold or colored captions keep their look.
          // The recursion still visits the children of every control, including those that were
          // skipped.
          if (!ctrl.Font.Bold && ctrl.ForeColor == SystemColors.ControlText)
          {
              ctrl.Font = myFont;
          }
          foreach (Control childCtrl in ctrl.Controls)
              ChangeFont(childCtrl, myFont);
      }

      #endregion zmiana fontu

      /// <summary>
      /// Order matters here: settings must be loaded before the recent-files menu is built and
      /// before the saved view mode is read. The properties panel and wPreviewMax are created with
      /// no document and stay collapsed, disabled or hidden until the first child loads.
      /// </summary>
      private void frmMain_Load(object sender, EventArgs e)
      {
          //ładowanie ustawień aplikacji
          LoadAppSettingsFromFile();
          UpdateRecentFiles();

          wProps = new frmProps(null);
          // If frmProps cannot be cast to IDockableForm the exception is swallowed, and no Changed
          // handler is attached, so property edits would not trigger the recalculation done in
          // frmProps_Changed.
          try
          {
              ((IDockableForm)wProps).Changed += new System.EventHandler(this.frmProps_Changed);
          }
          catch
          {
          }
          cUtilities.DockWinInControl(wProps, panProps);

          wProps.CollapseAll();
          DisableProps();

          SetFormCaption();

          wPreviewMax = new frmStairPreview(null);
          // Image 0 of imageListViewMode is drawn unscaled on the full-size preview's own
          // view-mode button, which raises ViewModeChanged back into this form.
          wPreviewMax.tsBtnViewMode.Image = imageListViewMode.Images[0];
          wPreviewMax.tsBtnViewMode.ImageScaling = ToolStripItemImageScaling.None;
          wPreviewMax.tsBtnViewMode.ToolTipText = "Widok Jednodokumentowy / Wielodokumentowy";

          cUtilities.DockWinInControl(wPreviewMax, this);

          wPreviewMax.Hide();
          
          wPreviewMax.ViewModeChanged += new System.EventHandler(wPreviewMax_ViewModeChanged);

          // The field is assigned instead of the property, because the setter dereferences
          // wPreviewMax.Data, and no document exists yet.
          m_IsSingelView = myAppSettings.IsSingleView;

          // The document-related toolbar buttons are enabled but hidden;
          // myActiveMDIForm_LoadEventHandler shows them when the first child loads, and FormClosed
          // hides them again after the last one closes.
          SetMainToolbarIconsEnabled(true);
          SetMainToolbarIconsVisible(false);

          // The license menu item is disabled from the start, so its handler cannot run from the
          // menu as it is set up here.
          licencjaToolStripMenuItem.Enabled = false;

      }

      #region obsługa ViewMode

      /// <summary>
      /// Zdarzenie w wyniku naciśnięcia myszą w wyniku naciśnięcia przycisku zmiany trybu 
      /// widoku poliów dokumentów podglądu:
      /// tryb jednodokumentowy / wielodokumentowy 
      /// </summary>
      private void wPreviewMax_ViewModeChanged(object sender, EventArgs e)
      {
          // Both wPreviewMax and every child route their ViewModeChanged event here, so the button
          // on any preview toggles the view for the whole window.
          IsSingleView = !IsSingleView;
      }

      /// <summary>
      /// konfigurowanie Toolstripa wg Data.TypPodgladu
      /// </summary>
      /// <param name="data"></param>
      /// <param name="myForm"></param>
      private void SetPreviewFormToolbar(GarbeLor.Schody2D data, frmStairPreview myForm)
      {
          //RZUT
          if (data.TypPodgladu == GarbeLor.enTypPodgladu.Rzut)
          {
              // The preview form's own click handler is called with the matching button as sender,
              // so the form switches mode the same way a user click would. For the later modes the
              // drawing selection stored in the data is restored into the combo box after the
              // switch.
              myForm.tsBtnRzut_Click(myForm.tsBtnRzut, EventArgs.Empty);
              return;
          }
          //STOPNIE
          if (data.TypPodgladu == GarbeLor.enTypPodgladu.Stopnie)
          {
              myForm.tsBtnRzut_Click(myForm.tsBtnStopnie, EventArgs.Empty);
              myForm.tsCboDrawings.SelectedIndex = data.SelIndexStopnia;
              return;
          }
          //PODSTOPNIE
          if (data.TypPodgladu == GarbeLor.enTypPodgladu.Podstopnie)
          {
              myForm.tsBtnRzut_Click(myForm.tsBtnPodstopnie, EventArgs.Empty);
              myForm.tsCboDrawings.SelectedIndex = data.SelIndexPodstopnia;
              return;
          }
          //POLICZKI
          if (data.TypPodgladu == GarbeLor.enTypPodgladu.Policzki)
          {
              myForm.tsBtnRzut_Click(myForm.tsBtnPoliczki, EventArgs.Empty);
              myForm.tsCboDrawings.SelectedIndex = data.SelIndexPoliczka;
              // For Policzki the data also chooses between the advanced and the standard view
              // buttons.
              if (data.PoliczekAdvView == true)
              {
                  myForm.tsBtnOptView.Checked = true;
              }
              else
              {
                  myForm.tsBtnStdView.Checked = true;
              }
              return;
          }
      }

      #endregion obsługa ViewMode






      #region tsmi_TypSchodow_Click

      /// <summary>
      /// Variant that creates the preview form first and then adds its Data to the project. It
      /// starts a new project whenever no MDI child is open, and it picks the constructor from the
      /// template settings the same way tsmi_TypSchodow_Click does.
      /// </summary>
      private void tsmi_TypSchodow_Click_v1(object sender, EventArgs e)
      {
          frmStairPreview newStairPreviewForm = null;
          int indexImage = 0;
          
          // With no children open, the previous project, if any, is dropped here. Assigning the
          // property also writes the state file.
          if (MdiChildren.GetLength(0) == 0)
          {
              myStairProject = new GarbeLor.cStairProject();
          }
          if (myAppSettings.Szablon.IsStandard)
          {
              if (sender.Equals(tsmi_Type_I))
              {
                  newStairPreviewForm = new frmStairPreview(new SP_Data.Schody_I());
                  indexImage = 0;
              }
              if (sender.Equals(tsmi_Type_L))
              {
                  newStairPreviewForm = new frmStairPreview(new SP_Data.Schody_L());
                  indexImage = 1;
              }
              if (sender.Equals(tsmi_Type_U))
              {
                  newStairPreviewForm = new frmStairPreview(new SP_Data.Schody_U());
                  indexImage = 2;
              }
              if (sender.Equals(tsmi_Type_C))
              {
                  newStairPreviewForm = new frmStairPreview(new SP_Data.Schody_C());
                  indexImage = 3;
              }
              if (sender.Equals(tsmi_Type_O))
              {
                  newStairPreviewForm = new frmStairPreview(new SP_Data.Schody_O());
                  indexImage = 4;
              }
          }
          else
          {
              if (myAppSettings.Szablon.Data != null)
              {
                  if (sender.Equals(tsmi_Type_I))
                  {
                      newStairPreviewForm = new frmStairPreview(new SP_Data.Schody_I(myAppSettings.Szablon));
                      indexImage = 0;
                  }
                  if (sender.Equals(tsmi_Type_L))
                  {
                      newStairPreviewForm = new frmStairPreview(new SP_Data.Schody_L(myAppSettings.Szablon));
                      indexImage = 1;
                  }
                  if (sender.Equals(tsmi_Type_U))
                  {
                      newStairPreviewForm = new frmStairPreview(new SP_Data.Schody_U(myAppSettings.Szablon));
                      indexImage = 2;
                  }
                  if (sender.Equals(tsmi_Type_C))
                  {
                      newStairPreviewForm = new frmStairPreview(new SP_Data.Schody_C(myAppSettings.Szablon));
                      indexImage = 3;
                  }
                  if (sender.Equals(tsmi_Type_O))
                  {
                      newStairPreviewForm = new frmStairPreview(new SP_Data.Schody_O(myAppSettings.Szablon));
                      indexImage = 4;
                  }
              }
              else
              {
                  string message = "Błąd odczytu aktualnego szablonu schodów. \nUstawiam wartości domyślne.";
                  MessageBox.Show(message, "StairProject", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  if (sender.Equals(tsmi_Type_I))
                  {
                      newStairPreviewForm = new frmStairPreview(new SP_Data.Schody_I());
                      indexImage = 0;
                  }
                  if (sender.Equals(tsmi_Type_L))
                  {
                      newStairPreviewForm = new frmStairPreview(new SP_Data.Schody_L());
                      indexImage = 1;
                  }
                  if (sender.Equals(tsmi_Type_U))
                  {
                      newStairPreviewForm = new frmStairPreview(new SP_Data.Schody_U());
                      indexImage = 2;
                  }
                  if (sender.Equals(tsmi_Type_C))
                  {
                      newStairPreviewForm = new frmStairPreview(new SP_Data.Schody_C());
                      indexImage = 3;
                  }
                  if (sender.Equals(tsmi_Type_O))
                  {
                      newStairPreviewForm = new frmStairPreview(new SP_Data.Schody_O());
                      indexImage = 4;
                  }
              }
          }
          // When sender is none of the five type menu items, no form is built and nothing else
          // happens.
          if (newStairPreviewForm != null)
          {
              newStairPreviewForm.Data.myStairProject = myStairProject;

              newStairPreviewForm.Data.Opis = myAppSettings.Opis;
              newStairPreviewForm.Data.LiniaBiegu.GrotStrzalki = myAppSettings.GrotLiniiBiegu;
              newStairPreviewForm.Data.LiniaBiegu.PunktZaczepienia = myAppSettings.PunktZaczLiniiBiegu;

              // The project's OS object is created once, on demand, and the same instance is
              // handed to each document that joins the project.
              if (myStairProject.OS == null) { myStairProject.OS = new cOtworWstropie(); }

              newStairPreviewForm.Data.OS = myStairProject.OS;
              newStairPreviewForm.Data.Podglad.KolorUzytk = myAppSettings.KoloryPodgladu;

              // The name prefix is the first letter of the stair-type enum name; for example, a
              // type whose name starts with "L" gives document names "Schody L 1", "Schody L 2"
              // and so on.
              string wSymbole = newStairPreviewForm.Data.TypSchodow.ToString().Substring(0, 1).ToUpper();
              bool isExists = false;
              string newDocName = string.Empty;
              // Tries "Schody X 1", "Schody X 2", and so on, and takes the first name no document
              // has yet. The document is added to Docs in the same step, once a free name is
              // found.
              for (int i = 1; i < 1000000; i++)
              {
                  newDocName = "Schody " + wSymbole + " " + (i).ToString();
                  isExists = false;
                  for (int j = 0; j < myStairProject.Docs.Count; j++)
                  {
                      if (newDocName.Equals(myStairProject.Docs[j].Name))
                      {
                          isExists = true;
                          break;
                      }
                  }
                  if (!isExists)
                  {
                      newStairPreviewForm.Data.Name = newDocName;
                      myStairProject.Docs.Add(newStairPreviewForm.Data);
                      break;
                  }
              }

              newStairPreviewForm.Text = newDocName;
              newStairPreviewForm.Name = newDocName;
              newStairPreviewForm.MdiParent = this;

              myActiveMDIForm = newStairPreviewForm;
              myActiveMDIForm.Load += new System.EventHandler(this.myActiveMDIForm_LoadEventHandler);
              myActiveMDIForm.FormClosed += new FormClosedEventHandler(myActiveMDIForm_FormClosedEventHandler);
              myActiveMDIForm.GotFocus += new System.EventHandler(this.myActiveMDIForm_GotFocusEventHandler);
              myActiveMDIForm.ViewModeChanged += new System.EventHandler(this.wPreviewMax_ViewModeChanged);

              listViewDocuments.Items.Add(newStairPreviewForm.Text, indexImage);

              newStairPreviewForm.Show();
              newStairPreviewForm.Data.OnValueChanged(EventArgs.Empty);


              //ustawienie widoku jednodokumentowego
              //jeżeli widok jednodokumentowy --> pokazuj w nim zawsze najnowszy dokument
              IsSingleView = IsSingleView;

          }
      }

      #endregion tsmi_TypSchodow_Click

      #region tsmi_TypSchodow_Click_v2

      /// <summary>
      /// Obsluga zdarzenia pojawienia się nowego dokumentu.
      /// </summary>
      private void tsmi_TypSchodow_Click(object sender, EventArgs e)
      {
          // The type defaults to I_BezSpocznika and is then overwritten by whichever of the five
          // menu items sent the click. Toolbar buttons arrive here already mapped to these items
          // by tsBtnTyp_Click.
          GarbeLor.enTypSchodow wTypSchodow = GarbeLor.enTypSchodow.I_BezSpocznika;
          if (sender.Equals(tsmi_Type_I))
          {
              wTypSchodow = GarbeLor.enTypSchodow.I_BezSpocznika;
          }
          if (sender.Equals(tsmi_Type_L))
          {
              wTypSchodow = GarbeLor.enTypSchodow.L_ZeSpocznikiem;
          }
          if (sender.Equals(tsmi_Type_U))
          {
              wTypSchodow = GarbeLor.enTypSchodow.U_ZeSpocznikiem;
          }
          if (sender.Equals(tsmi_Type_C))
          {
              wTypSchodow = GarbeLor.enTypSchodow.C_SpocznikSpocznik;
          }
          if (sender.Equals(tsmi_Type_O))
          {
              wTypSchodow = GarbeLor.enTypSchodow.O_BezSpocznika;
          }

          //przygotowanie nowej nazwy dla wprowadzanego dokumentu
          string wSymbole = wTypSchodow.ToString().Substring(0, 1).ToUpper();
          bool isExists = false;
          string newDocName = string.Empty;
          // Picks the lowest free number. For example, if Docs already holds "Schody L 1" and
          // "Schody L 3", the loop rejects i = 1 and stops at "Schody L 2". Names of other types
          // never clash, because their letter differs.
          for (int i = 1; i < 1000000; i++)
          {
              newDocName = "Schody " + wSymbole + " " + (i).ToString();
              isExists = false;
              for (int j = 0; j < myStairProject.Docs.Count; j++)
              {
                  if (newDocName.Equals(myStairProject.Docs[j].Name))
                  {
                      isExists = true;
                      break;
                  }
              }
              if (!isExists)
              {
                  break;
              }
          }

          //dodanie dokumentu do projektu
          int indexImage = 0;

          // Three sources for the new document: default constructors when the template is
          // standard, the template object when its Data is present, and defaults after an error
          // message when the template has no data. Each branch appends exactly one document for
          // each of the five senders.
          if (myAppSettings.Szablon.IsStandard)
          {
              if (sender.Equals(tsmi_Type_I))
              {
                  myStairProject.Docs.Add(new SP_Data.Schody_I());
                  indexImage = 0;
              }
              if (sender.Equals(tsmi_Type_L))
              {
                  myStairProject.Docs.Add(new SP_Data.Schody_L());
                  indexImage = 1;
              }
              if (sender.Equals(tsmi_Type_U))
              {
                  myStairProject.Docs.Add(new SP_Data.Schody_U());
                  indexImage = 2;
              }
              if (sender.Equals(tsmi_Type_C))
              {
                  myStairProject.Docs.Add(new SP_Data.Schody_C());
                  indexImage = 3;
              }
              if (sender.Equals(tsmi_Type_O))
              {
                  myStairProject.Docs.Add(new SP_Data.Schody_O());
                  indexImage = 4;
              }
          }
          else
          {
              if (myAppSettings.Szablon.Data != null)
              {
                  if (sender.Equals(tsmi_Type_I))
                  {
                      myStairProject.Docs.Add(new SP_Data.Schody_I(myAppSettings.Szablon));
                      indexImage = 0;
                  }
                  if (sender.Equals(tsmi_Type_L))
                  {
                      myStairProject.Docs.Add(new SP_Data.Schody_L(myAppSettings.Szablon));
                      indexImage = 1;
                  }
                  if (sender.Equals(tsmi_Type_U))
                  {
                      myStairProject.Docs.Add(new SP_Data.Schody_U(myAppSettings.Szablon));
                      indexImage = 2;
                  }
                  if (sender.Equals(tsmi_Type_C))
                  {
                      myStairProject.Docs.Add(new SP_Data.Schody_C(myAppSettings.Szablon));
                      indexImage = 3;
                  }
                  if (sender.Equals(tsmi_Type_O))
                  {
                      myStairProject.Docs.Add(new SP_Data.Schody_O(myAppSettings.Szablon));
                      indexImage = 4;
                  }
              }
              else
              {
                  string message = "Błąd odczytu aktualnego szablonu schodów. \nUstawiam wartości domyślne.";
                  MessageBox.Show(message, "StairProject", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  if (sender.Equals(tsmi_Type_I))
                  {
                      myStairProject.Docs.Add(new SP_Data.Schody_I());
                      indexImage = 0;
                  }
                  if (sender.Equals(tsmi_Type_L))
                  {
                      myStairProject.Docs.Add(new SP_Data.Schody_L());
                      indexImage = 1;
                  }
                  if (sender.Equals(tsmi_Type_U))
                  {
                      myStairProject.Docs.Add(new SP_Data.Schody_U());
                      indexImage = 2;
                  }
                  if (sender.Equals(tsmi_Type_C))
                  {
                      myStairProject.Docs.Add(new SP_Data.Schody_C());
                      indexImage = 3;
                  }
                  if (sender.Equals(tsmi_Type_O))
                  {
                      myStairProject.Docs.Add(new SP_Data.Schody_O());
                      indexImage = 4;
                  }
              }
          }

          // From here on the new document is addressed as the last element of Docs. This relies on
          // the template branches above having appended exactly one document, which holds only
          // when sender is one of the five type menu items.
          myStairProject.Docs[myStairProject.Docs.Count - 1].Name = newDocName;
          // The back reference to the project, the description, the run-line arrow and anchor
          // settings, and the preview colors are copied from the current settings onto the new
          // document.
          myStairProject.Docs[myStairProject.Docs.Count - 1].myStairProject = myStairProject;

          myStairProject.Docs[myStairProject.Docs.Count - 1].Opis = myAppSettings.Opis;
          myStairProject.Docs[myStairProject.Docs.Count - 1].LiniaBiegu.GrotStrzalki = myAppSettings.GrotLiniiBiegu;
          myStairProject.Docs[myStairProject.Docs.Count - 1].LiniaBiegu.PunktZaczepienia = myAppSettings.PunktZaczLiniiBiegu;

          // Each document receives the same OS instance, so toggling its Pokaz flag on one
          // document changes it for all documents of the project.
          if (myStairProject.OS == null) { myStairProject.OS = new cOtworWstropie(); }

          myStairProject.Docs[myStairProject.Docs.Count - 1].OS = myStairProject.OS;
          myStairProject.Docs[myStairProject.Docs.Count - 1].Podglad.KolorUzytk = myAppSettings.KoloryPodgladu;

          // These pens and brushes are static on the drawing classes, so setting them here changes
          // how dimension lines and the opening outline are drawn in every open document, not just
          // the new one.
          cLiniaWymiarowa.DimLinePen = new Pen(myAppSettings.KoloryPodgladu.LinieWymiarowe);
          cLiniaWymiarowa.TextBrush = new SolidBrush(myAppSettings.KoloryPodgladu.LiczbyWymiarowe);

          cOtworWstropie.penOtwor = new Pen(myAppSettings.KoloryPodgladu.OtworWstropie);
          cOtworWstropie.penOtwor.DashPattern = cOtworWstropie.wzorLiniiOtwor;

          //utworzenie formy podglądu
          frmStairPreview myForm = new frmStairPreview(myStairProject.Docs[myStairProject.Docs.Count - 1]);

          // The form's Text, and not its Name, is what SetDocFromProjExplorer and DeleteDoc later
          // match against list item text and document names.
          myForm.Text = newDocName;
          myForm.Name = newDocName;
          myForm.MdiParent = this;

          // Load enables the document menus, FormClosed removes the document from the project and
          // the list, GotFocus reports activation that Mono does not announce, and ViewModeChanged
          // toggles the view mode.
          myActiveMDIForm = myForm;
          myActiveMDIForm.Load += new System.EventHandler(this.myActiveMDIForm_LoadEventHandler);
          myActiveMDIForm.FormClosed += new FormClosedEventHandler(myActiveMDIForm_FormClosedEventHandler);
          myActiveMDIForm.GotFocus += new System.EventHandler(this.myActiveMDIForm_GotFocusEventHandler);
          myActiveMDIForm.ViewModeChanged += new System.EventHandler(this.wPreviewMax_ViewModeChanged);


          // The list item is appended after the document was appended to Docs, so both collections
          // keep the same index for it; imageListDocuments2 holds the five type icons at indexes 0
          // to 4.
          listViewDocuments.Items.Add(myForm.Text, indexImage);

          // Show raises the child's Load event, which enables the menus, before OnValueChanged is
          // called to notify listeners of the document's data.
          myForm.Show();
          myForm.Data.OnValueChanged(EventArgs.Empty);


          //ustawienie widoku jednodokumentowego
          
          //jeżeli widok jednodokumentowy 
          //--> pokazuj w nim zawsze najnowszy dokument
          IsSingleView = IsSingleView;
          
          //ToolStrip PodgladForm
          SetPreviewFormToolbar(myForm.Data, myForm);


          // When this is the first open document, the first section of the properties panel is
          // expanded.
          if (MdiChildren.GetLength(0) == 1)
          {
              wProps.ExdpandFirst();
          }
      }


      #endregion tsmi_TypSchodow_Click_v2

      #region DeleteDoc, SetDocInProjExplorer, SetDocFromProjExplorer

      /// <summary>
      /// Removes the first document whose Name equals the given form Text, and the list item at the
      /// same index. If no document has that name, or the project has no documents, nothing is
      /// removed.
      /// </summary>
      private void DeleteDoc(string formToDeleteName)
      {
          if (myStairProject == null || myStairProject.Docs.Count == 0)
          {
              return;
          }

          int deleteIndex = -1;
          for (int i = 0; i < myStairProject.Docs.Count; i++)
          {
              if (myStairProject.Docs[i].Name.Equals(formToDeleteName))
              {
                  deleteIndex = i;
                  break;
              }
          }

          if (deleteIndex != -1)
          {
              myStairProject.Docs.RemoveAt(deleteIndex);
              // Removing by index in both collections depends on Docs and listViewDocuments.Items
              // being kept in the same order.
              listViewDocuments.Items.RemoveAt(deleteIndex);
          }
      }

      /// <summary>
      /// Selects the first list item whose text equals the given name. Because MultiSelect is off,
      /// this also clears the previous selection; an unknown name leaves the selection as it is.
      /// </summary>
      private void SetDocInProjExplorer(string formToSetName)
      {
          if (listViewDocuments.Items.Count == 0)
          {
              return;
          }
          int setIndex = -1;
          for (int i = 0; i < listViewDocuments.Items.Count; i++)
          {
              if (listViewDocuments.Items[i].Text.Equals(formToSetName))
              {
                  setIndex = i;
                  break;
              }
          }

          if (setIndex != -1)
          {
              listViewDocuments.Items[setIndex].Selected = true;
          }
      }

      /// <summary>
      /// Takes the first selected list item and activates the MDI child whose Text equals its text;
      /// if nothing is selected, or no child matches, no child is activated.
      /// </summary>
      private void SetDocFromProjExplorer()
      {
          if (listViewDocuments.SelectedIndices.Count == 0)
          {
              return;
          }
          int getIndex = listViewDocuments.SelectedIndices[0];
          for (int i = 0; i < MdiChildren.GetLength(0); i++)
          {
              if (listViewDocuments.Items[getIndex].Text.Equals(MdiChildren[i].Text))
              {
                  //Mono przenosi fokus do okna także, gdy jest już aktywne, co kończy rozpoczętą edycję nazwy
                  if (MdiChildren[i] != ActiveMdiChild) MdiChildren[i].Activate();
                  break;
              }
          }
      }

      #endregion DeleteDoc

      #region   tsBtnTyp_Click
      
      /// <summary>
      /// Maps each toolbar type button onto the matching menu item, because tsmi_TypSchodow_Click
      /// decides the type by comparing sender with those menu items.
      /// </summary>
      private void tsBtnTyp_Click(object sender, EventArgs e)
      {
          if (sender.Equals(Typ_I_ToolStripButton))
          {
              sender = tsmi_Type_I;
          }
          if (sender.Equals(Typ_L_ToolStripButton))
          {
              sender = tsmi_Type_L;
          }
          if (sender.Equals(Typ_U_ToolStripButton))
          {
              sender = tsmi_Type_U;
          }
          if (sender.Equals(Typ_C_ToolStripButton))
          {
              sender = tsmi_Type_C;
          }
          if (sender.Equals(Typ_O_ToolStripButton))
          {
              sender = tsmi_Type_O;
          }
          tsmi_TypSchodow_Click(sender, EventArgs.Empty);
      }

      #endregion tsBtnTyp_Click


      #region obsługa zdarzeń wystąpujących w otwartym dokumentze

      private void myActiveMDIForm_FormClosedEventHandler(object sender, FormClosedEventArgs e)
      {
          //zamykane okno jest jeszcze na liście okien (Windows) albo już go na niej nie ma (Mono)
          int pozostaleOkna = MdiChildren.GetLength(0) - (Array.IndexOf(MdiChildren, sender) >= 0 ? 1 : 0);
          if (pozostaleOkna <= 0)
          {
              DisableProps();
              zapiszToolStripMenuItem.Enabled = false;
              zapiszJakoToolStripMenuItem.Enabled = false;
              eksportujToolStripMenuItem.Enabled = false;
              podgladWydrukuToolStripMenuItem.Enabled = false;
              drukujToolStripMenuItem.Enabled = false;

              kopiujMenu.Enabled = false;
              wklejMenu.Enabled = false;
              usunMenu.Enabled = false;
              edytujOtworMenu.Enabled = false;
              pokazOtworMenu.Enabled = false;
              dopasujDoOtworuMenu.Enabled = false;
              daneProjektoweMenu.Enabled = false;
              widokPojedyńczegoDokumentuToolStripMenuItem.Enabled = false;
              widokWieluDokumentówToolStripMenuItem.Enabled = false;
              SetMainToolbarIconsVisible(false);

              kopiujToolStripMenuItem.Enabled = false;
              usunToolStripMenuItem2.Enabled = false;
              eksportujToolStripMenuItem1.Enabled = false;
              tsBtnCopy.Enabled = false;
              tsBtnPaste.Enabled = false;
              tsBtnDelete.Enabled = false;
              
              // Detaching the document from wPreviewMax and clearing the list leave no reference
              // to the closed data in the window.
              wPreviewMax.Data = null;
              wPreviewMax.Hide();
              listViewDocuments.Items.Clear();

              SetFormCaption();
              // The setter skips the state file for null. The DeleteDoc call below then reads the
              // getter, which creates and saves a fresh empty project, finds no documents and
              // returns.
              myStairProject = null;
          }
          //zamykane okno to sender: Mono aktywuje następne okno (i zmienia myActiveMDIForm) przed FormClosed
          DeleteDoc(((Form)sender).Text);
          //Mono aktywuje następne okno bez zdarzenia MdiChildActivate
          if (ActiveMdiChild != null && ActiveMdiChild != sender) frmMain_MdiChildActivate(this, EventArgs.Empty);
      }
      /// <summary>
      /// Routing focus into the activation handler keeps the properties panel, wPreviewMax and the
      /// list selection in step with the window the user clicks.
      /// </summary>
      private void myActiveMDIForm_GotFocusEventHandler(object sender, System.EventArgs e)
      {
          //Mono nie zgłasza MdiChildActivate (a Activated nie zawsze), gdy okno aktywuje pasek tytułu lub menu Okno
          frmMain_MdiChildActivate(this, EventArgs.Empty);
      }
      /// <summary>
      /// Runs when each child first loads and turns on the document menus and buttons. The Edit
      /// menu's paste item stays disabled while the paste toolbar button is enabled.
      /// </summary>
      private void myActiveMDIForm_LoadEventHandler(object sender, System.EventArgs e)
      {
          EnableProps();
          zapiszToolStripMenuItem.Enabled = true;
          zapiszJakoToolStripMenuItem.Enabled = true;
          eksportujToolStripMenuItem.Enabled = true;
          podgladWydrukuToolStripMenuItem.Enabled = true;
          drukujToolStripMenuItem.Enabled = true;

          kopiujMenu.Enabled = true;
          wklejMenu.Enabled = false;
          usunMenu.Enabled = true;
          edytujOtworMenu.Enabled = true;
          pokazOtworMenu.Enabled = true;
          dopasujDoOtworuMenu.Enabled = true;
          daneProjektoweMenu.Enabled = true;
          widokPojedyńczegoDokumentuToolStripMenuItem.Enabled = true;
          widokWieluDokumentówToolStripMenuItem.Enabled = true;
          SetMainToolbarIconsVisible(true);

          kopiujToolStripMenuItem.Enabled = true;
          usunToolStripMenuItem2.Enabled = true;
          eksportujToolStripMenuItem1.Enabled = true;
          tsBtnCopy.Enabled = true;
          tsBtnPaste.Enabled = true;
          tsBtnDelete.Enabled = true;

      }

      /// <summary>
      /// Ukrywanie przycisków toolbara, po zamknięciu ostatniego okna dokumentu.
      /// </summary>
      /// <param name="isVisible"> True - widoczne, False - niewidoczne </param>
      private void SetMainToolbarIconsVisible(bool isVisible)
      {
          // Unlike SetMainToolbarIconsEnabled, this also covers the separator after the opening
          // buttons, so the whole group disappears when no document is open.
          tsBtnZapiszProjekt.Visible = isVisible;
          tsBtnZamknijProjekt.Visible = isVisible;
          tsBtnProjektInfo.Visible = isVisible;
          KonfigWydrukuToolStripButton.Visible = isVisible;
          tsBtnOtworStrop_Edycja.Visible = isVisible;
          tsBtnOtworStrop_Pokaz.Visible = isVisible;
          tsBtnOtworStrop_Dopasuj.Visible = isVisible;
          toolStripSeparator_OtworWstropie.Visible = isVisible;
          tsBtnSingleView.Visible = isVisible;
          tsBtnMultiView.Visible = isVisible;
      }

      /// <summary>
      /// Włączanie / wyłączanie przycisków toolbara.
      /// </summary>
      /// <param name="isEnabled"> True - włączone, False = wyłączone </param>
      private void SetMainToolbarIconsEnabled(bool isEnabled)
      {
          // Only sets Enabled. In the shown flow it is called once, with true, from frmMain_Load,
          // and visibility is then handled by SetMainToolbarIconsVisible.
          tsBtnZapiszProjekt.Enabled = isEnabled;
          tsBtnZamknijProjekt.Enabled = isEnabled;
          tsBtnProjektInfo.Enabled = isEnabled;
          KonfigWydrukuToolStripButton.Enabled = isEnabled;
          tsBtnOtworStrop_Edycja.Enabled = isEnabled;
          tsBtnOtworStrop_Pokaz.Enabled = isEnabled;
          tsBtnOtworStrop_Dopasuj.Enabled = isEnabled;
          tsBtnSingleView.Enabled = isEnabled;
          tsBtnMultiView.Enabled = isEnabled;
      }

      #endregion obsługa zdarzeń


      #region menu / frmMain status change



      #region frmMain_MdiChildActivate

      private void frmMain_MdiChildActivate(object sender, System.EventArgs e)
      {
          // With no active child, the properties panel is collapsed and disabled, and the rest of
          // the state stays as it was.
          if (ActiveMdiChild == null)
          {
              wProps.CollapseAll();
              DisableProps();
              return;
          }

          // The cast expects every MDI child to be a frmStairPreview; every path shown here only
          // ever creates children of that type.
          myActiveMDIForm = (frmStairPreview) ActiveMdiChild;
          // wPreviewMax is given the same data object, not a copy, so edits made through either
          // form show up in both.
          wPreviewMax.Data = myActiveMDIForm.Data;

          wProps.SetData(((frmStairPreview)ActiveMdiChild).Data);
          // The panel is given the new document first and then rebuilt; the list selection is
          // updated last.
          wProps.DoPage();
          
          if (IsSingleView)
          {
              SetPreviewFormToolbar(wPreviewMax.Data, wPreviewMax);
          }
          SetDocInProjExplorer(myActiveMDIForm.Text);


      }

      #endregion frmMain_MdiChildActivate

      #region EnableProps / DisableProps

      /// <summary>
      /// Enabled is written only when it actually changes, so repeated calls from Load handlers do
      /// not set it again.
      /// </summary>
      private void EnableProps()
      {
          if (panProps.Enabled != true)
          {
              panProps.Enabled = true;
          }
      }

      private void DisableProps()
      {
          if (panProps.Enabled != false)
          {
              panProps.Enabled = false;
          }
      }

      #endregion EnableProps / DisableProps


      #region  frmProps_Changed

      /// <summary>
      /// Raised by the properties panel after an edit. It recomputes the steps of the document
      /// being shown, rebuilds the panel, and repaints only the form that is chosen: wPreviewMax in
      /// single view, otherwise the active child.
      /// </summary>
      private void frmProps_Changed(object sender, System.EventArgs e)
      {
          frmStairPreview myForm;
          if (IsSingleView)
          {
              myForm = wPreviewMax;
          }
          else
          {
              myForm = myActiveMDIForm;
          }
          myForm.Data.ObliczStopnie();
          wProps.DoPage();
          myForm.Invalidate();
      }

      #endregion frmProps_Changed

      #endregion menu / frmMain status change


      #region Drukowanie

      /// <summary>
      /// Runs the print preview dialog for the active child's document. Before that it copies the
      /// settings' colors, switches the document to print mode, and makes the UI culture match the
      /// regional culture for the duration of the dialog.
      /// </summary>
      private void podgladWydrukuToolStripMenuItem_Click(object sender, EventArgs e)
      {
          if (MdiChildren.Length == 0) { return; }

          cKoloryPodgladu kolorPrev = new GarbeLor.cKoloryPodgladu(myAppSettings.KoloryPodgladu);

          this.myActiveMDIForm.Data.TrybRysowania = enTrybRysowania.Print;
          // Both cultures are rebuilt from their names. The UI culture is set to the regional one
          // while the dialog is open, and the old UI culture is put back afterwards.
          System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
          System.Globalization.CultureInfo ui = new System.Globalization.CultureInfo(Thread.CurrentThread.CurrentUICulture.Name);
          Thread.CurrentThread.CurrentUICulture = ci;

          RaldeRio.SP_PrintPreviewDialog.SP_PrintPreviewDialog myDlg;
          myDlg = new RaldeRio.SP_PrintPreviewDialog.SP_PrintPreviewDialog(myActiveMDIForm.Data);
          myDlg.ShowDialog();

          Thread.CurrentThread.CurrentUICulture = ui;
          this.myActiveMDIForm.Data.TrybRysowania = enTrybRysowania.Preview;

          // The copy taken before the dialog becomes the settings' color object, and that same
          // object is then handed to each document, so afterwards all documents share one color
          // instance again.
          myAppSettings.KoloryPodgladu = kolorPrev;

          //przywrócenie właściwości oryginalnych, kolorów, grubości itp po wydrukowaniu druku
          if (myStairProject == null || myStairProject.Docs.Count == 0) { return; }

          for (int i = 0; i < myStairProject.Docs.Count; i++)
          {
              myStairProject.Docs[i].Podglad.KolorUzytk = myAppSettings.KoloryPodgladu;
          }

      }


      /// <summary>
      /// Shows the page setup for printDocument1 with the UI culture temporarily set to the
      /// regional culture.
      /// </summary>
      private void ustawieniaStronyToolStripMenuItem_Click(object sender, EventArgs e)
      {
          System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
          System.Globalization.CultureInfo ui = new System.Globalization.CultureInfo(Thread.CurrentThread.CurrentUICulture.Name);
          Thread.CurrentThread.CurrentUICulture = ci;

          this.pageSetupDialog1.ShowDialog();

          Thread.CurrentThread.CurrentUICulture = ui;
      }

      /// <summary>
      /// Prints through printDocument1, whose PrintPage handler draws the active child's document,
      /// and only when the user confirms the print dialog.
      /// </summary>
      private void drukujToolStripMenuItem_Click(object sender, EventArgs e)
      {
          if (MdiChildren.Length == 0) { return; }

          System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo(Thread.CurrentThread.CurrentCulture.Name);
          System.Globalization.CultureInfo ui = new System.Globalization.CultureInfo(Thread.CurrentThread.CurrentUICulture.Name);
          Thread.CurrentThread.CurrentUICulture = ci;

          DialogResult result = this.printDialog1.ShowDialog();
          if (result == DialogResult.OK)
          {
              this.printDialog1.Document.Print();
          }

          Thread.CurrentThread.CurrentUICulture = ui;
      }



      #endregion Drukowanie

      #region Toolbar

      /// <summary>
      /// Thin toolbar wrappers that forward to the menu handlers of the same commands.
      /// </summary>
      private void tsBtnUstawStrony_Click(object sender, EventArgs e)
      {
          ustawieniaStronyToolStripMenuItem_Click(sender, e);
      }

      private void tsBtnPodgladWydruku_Click(object sender, EventArgs e)
      {
          podgladWydrukuToolStripMenuItem_Click(sender, e);
      }
      private void tsBtnDrukuj_Click(object sender, EventArgs e)
      {
          drukujToolStripMenuItem_Click(sender, e);
      }

      #endregion Toolbar

      #region ProjExplorer

      /// <summary>
      /// A click in the explorer list activates the window of the selected document.
      /// </summary>
      private void listViewDocuments_Click(object sender, EventArgs e)
      {
          SetDocFromProjExplorer();
      }

      private void listViewDocuments_AfterLabelEdit(object sender, LabelEditEventArgs e)
      {
          // A null Label means the text did not change; a cancelled edit is left alone as well.
          if (e.CancelEdit || e.Label == null) { return; }
          //Mono wstawia w etykietę koniec linii (w miejscu kursora), gdy edycję kończy klawisz Enter
          string nazwa = e.Label.Replace("\n", "");
          //Mono czyści zaznaczenie, zanim kliknięcie obok zakończy edycję: edytowany element podaje e.Item
          if (listViewDocuments.Items[e.Item].Text.Equals(labelEditText))
          {
              // A name that already exists, including the document's own unchanged name, cancels
              // the edit, so two documents never share a name.
              for (int i = 0; i < myStairProject.Docs.Count; i++)
              {
                  if (myStairProject.Docs[i].Name.Equals(nazwa))
                  {
                      e.CancelEdit = true;
                      return;
                  }
              }
              int currIndex = -1;
              for (int i = 0; i < myStairProject.Docs.Count; i++)
              {
                  if (myStairProject.Docs[i].Name.Equals(labelEditText))
                  {
                      currIndex = i;
                      break;
                  }
              }

              // Both the form caption and the document name are set. This assumes the edited item
              // belongs to myActiveMDIForm, which holds because clicking an item first activates
              // its window through SetDocFromProjExplorer.
              if (currIndex != -1)
              {
                  myActiveMDIForm.Text = nazwa;
                  myStairProject.Docs[currIndex].Name = nazwa;
              }
              // When the label contained a line break, the raw edit is cancelled and the cleaned
              // text is written into the item instead; for example "Schody I 1\n" becomes "Schody
              // I 1".
              if (nazwa != e.Label)
              {
                  e.CancelEdit = true;
                  listViewDocuments.Items[e.Item].Text = nazwa;
              }
          }
      }
      private void listViewDocuments_BeforeLabelEdit(object sender, LabelEditEventArgs e)
      {
          // The item's text is remembered before editing begins, so AfterLabelEdit can find the
          // document by its old name.
          labelEditText = listViewDocuments.Items[e.Item].Text;

      }



      #endregion ProjExplorer

      #region Print

      /// <summary>
      /// Draws the active child's document onto a printed page. Its color object is overwritten in
      /// place with black on white and a red active element, and the static dimension-text brush is
      /// set to black; both are restored after drawing.
      /// </summary>
      private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
      {
          //zapisanie aktualnej palety kolorów i ustawnienie parametrów dla drukarki
          cKoloryPodgladu kolorPrev = new GarbeLor.cKoloryPodgladu(myActiveMDIForm.Data.Podglad.KolorUzytk);
          Brush linieWymiaroweKolorTekstu = GarbeLor.cLiniaWymiarowa.TextBrush;

          cKoloryPodgladu koloryDruku = myActiveMDIForm.Data.Podglad.KolorUzytk;
          koloryDruku.Tlo = Color.White;
          koloryDruku.Stopnie = Color.Black;
          koloryDruku.Spocznik = Color.Black;
          koloryDruku.Zabieg = Color.Black;
          koloryDruku.Porecze = Color.Black;
          koloryDruku.Policzki = Color.Black;
          koloryDruku.LiniaBiegu = Color.Black;
          koloryDruku.LiniaPrzekroju = Color.Black;
          koloryDruku.Opis = Color.Black;
          koloryDruku.AktywnyElement = Color.Red;
          koloryDruku.LinieWymiarowe = Color.Black;

          GarbeLor.cLiniaWymiarowa.TextBrush = Brushes.Black;


          //rysowanie
          Rectangle prnRect = new Rectangle(0, 0, myActiveMDIForm.ClientRectangle.Width, myActiveMDIForm.ClientRectangle.Height);
          myActiveMDIForm.Data.RysujPodglad2D(prnRect, e.Graphics);

          //przywrócenie właściwości oryginalnych, kolorów, grubości itp po wydrukowaniu druku
          myActiveMDIForm.Data.Podglad.KolorUzytk = new GarbeLor.cKoloryPodgladu(kolorPrev);
          GarbeLor.cLiniaWymiarowa.TextBrush = linieWymiaroweKolorTekstu;
      }


      #endregion Print

      #region Zdarzenia menu ToolStripButton

      /// <summary>
      /// Shows the standard preview dialog bound to printDocument1, which renders through
      /// printDocument1_PrintPage.
      /// </summary>
      private void toolStripButton1_Click(object sender, EventArgs e)
      {
          this.printPreviewDialog1.ShowDialog();
      }

      /// <summary>
      /// Opens the opening editor for the document shown in the current view mode and repaints that
      /// form when the dialog closes.
      /// </summary>
      private void tsBtnOtworStrop_Edycja_Click(object sender, EventArgs e)
      {
          frmStairPreview wForm;
          if (IsSingleView)
          {
              wForm = wPreviewMax;
          }
          else
          {
              wForm = myActiveMDIForm;
          }

          frmOtworWstropie myDlg = new frmOtworWstropie(wForm.Data);
          myDlg.ShowDialog();
          wForm.Invalidate();
      }

      private void tsBtnOtworStrop_Pokaz_Click(object sender, EventArgs e)
      {
          frmStairPreview wForm;
          if (IsSingleView)
          {
              wForm = wPreviewMax;
          }
          else
          {
              wForm = myActiveMDIForm;
          }

          // The flag lives on the OS instance shared by the project's documents, so showing or
          // hiding it affects every document, and the button's check mark follows the new value.
          wForm.Data.OS.Pokaz = !wForm.Data.OS.Pokaz;
          tsBtnOtworStrop_Pokaz.Checked = wForm.Data.OS.Pokaz;
          wForm.Invalidate();

      }

      /// <summary>
      /// Shows only a fixed information message; the document is left unchanged.
      /// </summary>
      private void tsBtnOtworStrop_Dopasuj_Click(object sender, EventArgs e)
      {
          string message = "W wersji demonstracyjnej ta funkcja jest niedostępna.";
          MessageBox.Show(message, "StairProject", MessageBoxButtons.OK, MessageBoxIcon.Information);
      }

      private void zapiszToolStripMenuItem_Click(object sender, EventArgs e)
      {
          ShowDemoMessage();
      }

      /// <summary>
      /// ZamknijProjekt always returns true here, so the workspace is cleared before the file
      /// dialog opens, and cancelling the dialog leaves an empty workspace.
      /// </summary>
      private void otwórzToolStripMenuItem_Click(object sender, EventArgs e)
      {
          if (!ZamknijProjekt())
          {
              return;
          }

          // The filter pattern "*.stp*" also matches extensions that start with "stp".
          openFileDialog1.Filter = "Plik StairProject (*.stp)|*.stp*|Wszystkie pliki (*.*)|*.*";
          openFileDialog1.DefaultExt = "stp";
          if (openFileDialog1.ShowDialog() == DialogResult.OK && !openFileDialog1.FileName.Equals(""))
          {
              string fileName = openFileDialog1.FileName;
              LoadFromFile(fileName);
          }
      }

      private void zapiszJakoToolStripMenuItem_Click(object sender, EventArgs e)
      {
          ShowDemoMessage();
      }

      /// <summary>
      /// Serializes the whole project with the same surrogate selector the load methods use.
      /// CurrFileName is set before serializing, so the saved file records its own path. On failure
      /// an error message is shown, and neither the state file nor the recent list is updated.
      /// </summary>
      private void SaveToFile(string fileName)
      {
          if (fileName != "")
          {
              try
              {
                  using (FileStream stream = File.Create(fileName))
                  {
                      BinaryFormatter formatter = new BinaryFormatter { SurrogateSelector = cPrinterSettingsSurrogate.Selector };
                      myStairProject.CurrFileName = fileName;
                      formatter.Serialize(stream, myStairProject);
                      SetFormCaption();
                  }
              }
              catch (Exception)
              {
                  string message = "Błąd zapisu pliku.\n\n";
                  MessageBox.Show(message, "StairProject - SaveToFile", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  return;
              }
              SaveProjectStateToFile();
              SaveInRecentFiles(fileName);
          }
      }

      /// <summary>
      /// Reads the last-project snapshot from the per-user application data folder into
      /// m_LastProjectState; a missing or unreadable file leaves it null.
      /// </summary>
      private void LoadProjectStateFromFile()
      {
          string lastProjectFileName = "sp_LastStairProject.stp";
          string appUserFolder = Application.UserAppDataPath;
          string lastProjectFilePath = System.IO.Path.Combine(appUserFolder, lastProjectFileName);
          if (lastProjectFilePath != "")
          {
              try
              {
                  using (FileStream stream = File.OpenRead(lastProjectFilePath))
                  {
                      BinaryFormatter formatter = new BinaryFormatter { SurrogateSelector = cPrinterSettingsSurrogate.Selector };
                      m_LastProjectState = null;
                      m_LastProjectState = (GarbeLor.cStairProject)formatter.Deserialize(stream);
                  }
              }
              catch (Exception)
              {
                  m_LastProjectState = null;
              }

          }
      }

      /// <summary>
      /// Overwrites the snapshot file with the current project each time a project is created or
      /// assigned. Reading the property here is safe from recursion, because the getter assigns the
      /// field before it calls this method.
      /// </summary>
      private void SaveProjectStateToFile()
      {
          string lastProjectFileName = "sp_LastStairProject.stp";
          string appUserFolder = Application.UserAppDataPath;
          string lastProjectFilePath = System.IO.Path.Combine(appUserFolder, lastProjectFileName);

          if (lastProjectFilePath != "")
          {
              try
              {
                  using (FileStream stream = File.Create(lastProjectFilePath))
                  {
                      BinaryFormatter formatter = new BinaryFormatter { SurrogateSelector = cPrinterSettingsSurrogate.Selector };
                      formatter.Serialize(stream, myStairProject);

                  }
              }
              catch (Exception)
              {
                  m_LastProjectState = null;
                  return;
              }

          }
      }

      /// <summary>
      /// Saves the settings object to the per-user application data folder. Write failures are
      /// ignored, so the previous file, if any, may stay in place.
      /// </summary>
      private void SaveAppSettingsToFile()
      {
          string appSetiingsFileName = "sp_AppSettings.cfg";
          string appUserFolder = Application.UserAppDataPath;
          string appSetiingsFile = System.IO.Path.Combine(appUserFolder, appSetiingsFileName);


          if (appSetiingsFile != "")
          {
              try
              {
                  using (FileStream stream = File.Create(appSetiingsFile))
                  {
                      BinaryFormatter formatter = new BinaryFormatter { SurrogateSelector = cPrinterSettingsSurrogate.Selector };
                      formatter.Serialize(stream, myAppSettings);

                  }
              }
              catch (Exception)
              {
              }

          }
      }
 
      /// <summary>
      /// Any failure, including the first run with no settings file, falls back to new default
      /// settings instead of stopping startup.
      /// </summary>
      private void LoadAppSettingsFromFile()
      {
          string appSetiingsFileName = "sp_AppSettings.cfg";
          string appUserFolder = Application.UserAppDataPath;
          string appSetiingsFile = System.IO.Path.Combine(appUserFolder, appSetiingsFileName);

          if (appSetiingsFile != "")
          {
              try
              {
                  using (FileStream stream = File.OpenRead(appSetiingsFile))
                  {
                      BinaryFormatter formatter = new BinaryFormatter { SurrogateSelector = cPrinterSettingsSurrogate.Selector };
                      myAppSettings = (cAppSettings)formatter.Deserialize(stream);

                  }
              }
              catch (Exception)
              {
                  myAppSettings = new cAppSettings();
              }

          }
      }

      /// <summary>
      /// Opens a saved project and rebuilds the workspace from it. Unlike the settings load, the
      /// project load also sets cStairProjectBinder as the formatter's binder. On failure the user
      /// is told and the project is dropped; on success the file goes into the recent list before
      /// any window is built.
      /// </summary>
      private void LoadFromFile(string fileName)
      {
          if (fileName != "")
          {
              try
              {
                  using (FileStream stream = File.OpenRead(fileName))
                  {
                      BinaryFormatter formatter = new BinaryFormatter { SurrogateSelector = cPrinterSettingsSurrogate.Selector, Binder = new cStairProjectBinder() };
                      // Each assignment goes through the property setter; the second one also
                      // writes the loaded project to the state file.
                      myStairProject = null;
                      myStairProject = (GarbeLor.cStairProject)formatter.Deserialize(stream);
                      myStairProject.CurrFileName = fileName;
                      SetFormCaption();
                  }
              }
              catch (Exception)
              {
                  string message = "Błąd odczytu pliku.";
                  MessageBox.Show(message, "StairProject", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  myStairProject = null;
                  return;
              }
              SaveInRecentFiles(fileName);

              //dodanie okna dokumentu do dalszej pracy
              frmStairPreview myForm = null;
              int indexImage = 0;

              // The static dimension and opening pens are rebuilt from the current settings, just
              // as when a new document is created.
              cLiniaWymiarowa.DimLinePen = new Pen(myAppSettings.KoloryPodgladu.LinieWymiarowe);
              cLiniaWymiarowa.TextBrush = new SolidBrush(myAppSettings.KoloryPodgladu.LiczbyWymiarowe);

              cOtworWstropie.penOtwor = new Pen(myAppSettings.KoloryPodgladu.OtworWstropie);
              cOtworWstropie.penOtwor.DashPattern = cOtworWstropie.wzorLiniiOtwor;

              // Documents are wrapped in forms in Docs order, and their list items are appended in
              // that same order, so the index alignment that DeleteDoc depends on is kept.
              foreach (Schody2D data in myStairProject.Docs)
              {
                  //zapakowanie dokumentu w formę 
                  myForm = new frmStairPreview(data);

                  //ustawienie formatowania
                  myForm.Text = data.Name;
                  myForm.Name = data.Name;
                  myForm.MdiParent = this;

                  myForm.Data.myStairProject = myStairProject;

                  myForm.Data.Opis = myAppSettings.Opis;
                  myForm.Data.LiniaBiegu.GrotStrzalki = myAppSettings.GrotLiniiBiegu;
                  myForm.Data.LiniaBiegu.PunktZaczepienia = myAppSettings.PunktZaczLiniiBiegu;

                  // The stored project's OS object is handed to each document, so they share it
                  // just as newly created documents do.
                  myForm.Data.OS = myStairProject.OS;
                  myForm.Data.Podglad.KolorUzytk = myAppSettings.KoloryPodgladu;

                  myActiveMDIForm = myForm;
                  
                  //aktywowanie zdarzeń
                  myActiveMDIForm.Load += new System.EventHandler(this.myActiveMDIForm_LoadEventHandler);
                  myActiveMDIForm.FormClosed += new FormClosedEventHandler(myActiveMDIForm_FormClosedEventHandler);
                  myActiveMDIForm.GotFocus += new System.EventHandler(this.myActiveMDIForm_GotFocusEventHandler);
                  myActiveMDIForm.ViewModeChanged += new System.EventHandler(this.wPreviewMax_ViewModeChanged);

                  //ikona w projExplorer
                  if (data.GetType() == typeof(SP_Data.Schody_I)) { indexImage = 0; }
                  if (data.GetType() == typeof(SP_Data.Schody_L)) { indexImage = 1; }
                  if (data.GetType() == typeof(SP_Data.Schody_U)) { indexImage = 2; }
                  if (data.GetType() == typeof(SP_Data.Schody_C)) { indexImage = 3; }
                  if (data.GetType() == typeof(SP_Data.Schody_O)) { indexImage = 4; }

                  listViewDocuments.Items.Add(myForm.Text, indexImage);
                  // Steps are recalculated before Show, so the first paint already uses up-to-date
                  // data.
                  myActiveMDIForm.Data.ObliczStopnie();
                  myForm.Show();


                  myForm.Data.OnValueChanged(EventArgs.Empty);
              }
              // Activating the first child feeds the properties panel and wPreviewMax; this needs
              // the loaded project to contain at least one document, because otherwise MdiChildren
              // is empty.
              MdiChildren[0].Activate();
              //ustawienie widoku jednodokumentowego
              IsSingleView = IsSingleView;

              wProps.ExdpandFirst();

              return;

          }
      }

      private void SetFormCaption()
      {
          string caption = "RALDERIO StairProject 2";

          caption += " * Wersja demonstracyjna *";


          if (myStairProject != null && myStairProject.CurrFileName != "")
          {
              caption = caption + " - " + myStairProject.CurrFileName;
          }

          this.Text = caption;

          DoStatusBar();
      }

      private void OtworzToolStripButton_Click(object sender, EventArgs e)
      {
          otwórzToolStripMenuItem_Click(sender, e);
      }

      private void ZapiszToolStripButton_Click(object sender, EventArgs e)
      {
          zapiszToolStripMenuItem_Click(sender, e);
      }

      private void zakończToolStripMenuItem_Click(object sender, EventArgs e)
      {
          Close();
      }

      private void tsBtnZamknijProjekt_Click(object sender, EventArgs e)
      {
          ZamknijProjekt();
      }

      /// <summary>
      /// Always returns true after clearing, so every caller that checks the result goes on.
      /// </summary>
      private bool ZamknijProjekt()
      {
          ClearWorkspace();
          return true;
      }

      /// <summary>
      /// MdiChildren returns an array, so closing the children inside the loop does not disturb the
      /// iteration. Each Close raises FormClosed, which removes the document and, for the last one,
      /// resets the menus. The caption is set before the project is dropped.
      /// </summary>
      private void ClearWorkspace()
      {
          foreach (frmStairPreview childForm in MdiChildren)
          {
              childForm.Activate();
              childForm.Close();
          }
          wPreviewMax.Data = null;
          wPreviewMax.Hide();
          listViewDocuments.Items.Clear();
          SetFormCaption();
          myStairProject = null;
      }

      /// <summary>
      /// Opens the project data dialog with the drawing title and drawing number fields disabled,
      /// and then shows any edits in the status bar.
      /// </summary>
      private void tsBtnProjektInfo_Click(object sender, EventArgs e)
      {
          frmProjektInfo myDlg = new frmProjektInfo(myStairProject.ProjektInfo);
          myDlg.txtTytulRysunku.Enabled = false;
          myDlg.txtNrRysunku.Enabled = false;
          myDlg.ShowDialog();
          DoStatusBar();
      }


      #region kopiuj, wklej

      private void tsBtnCopy_Click(object sender, EventArgs e)
      {
          ShowDemoMessage();
      }

      /// <summary>
      /// Writes the active document to a fixed exchange file under the program folder; Paste reads
      /// the same path back.
      /// </summary>
      private void Copy()
      {
          string wFileName = @"exchange\sp_exchange.sta";
          string wAppPath = Application.StartupPath;

          string wFilefFullPath = System.IO.Path.Combine(wAppPath, wFileName);

          ExportStair(wFilefFullPath);
      }

      private void eksportujToolStripMenuItem_Click(object sender, EventArgs e)
      {
          ShowDemoMessage();
      }

      /// <summary>
      /// Serializes only the active child's Schody2D, not the whole project. Without an active form
      /// nothing is written, and write errors produce a message.
      /// </summary>
      private void ExportStair(string fileName)
      {
          if (myActiveMDIForm == null) { return; }

          GarbeLor.Schody2D mySchody = myActiveMDIForm.Data;

          if (fileName != "")
          {
              try
              {
                  using (FileStream stream = File.Create(fileName))
                  {
                      BinaryFormatter formatter = new BinaryFormatter { SurrogateSelector = cPrinterSettingsSurrogate.Selector };
                      formatter.Serialize(stream, mySchody);
                  }
              }
              catch (Exception)
              {
                  string message = "Błąd zapisu pliku.\n\n";
                  MessageBox.Show(message, "StairProject", MessageBoxButtons.OK, MessageBoxIcon.Error);
              }
          }

      }


      private void tsBtnPaste_Click(object sender, EventArgs e)
      {
          ShowDemoMessage();
      }

      private void Paste()
      {
          string wFileName = @"exchange\sp_exchange.sta";
          string wAppPath = Application.StartupPath;

          string wFilefFullPath = System.IO.Path.Combine(wAppPath, wFileName);

          ImportStair(wFilefFullPath);
      }

      /// <summary>
      /// Reads one document from a file and appends it to the open project as a new window. A
      /// missing file returns silently; a file that cannot be deserialized shows an error message.
      /// </summary>
      private void ImportStair(string fileName)
      {
          if (!File.Exists(fileName))
          {
              return;
          }

          if (fileName != "")
          {
              GarbeLor.Schody2D schody;
              try
              {
                  using (FileStream stream = File.OpenRead(fileName))
                  {
                      BinaryFormatter formatter = new BinaryFormatter { SurrogateSelector = cPrinterSettingsSurrogate.Selector, Binder = new cStairProjectBinder() };
                      schody = (GarbeLor.Schody2D)formatter.Deserialize(stream);
                  }
              }
              catch (Exception)
              {
                  string message = "Błąd odczytu pliku.";
                  MessageBox.Show(message, "StairProject", MessageBoxButtons.OK, MessageBoxIcon.Error);
                  return;
              }

              frmStairPreview myForm = null;
              int indexImage = 0;

              // On a name clash, suffixes are tried in order; for example, if "Schody I 1" and
              // "Schody I 1(1)" both exist, the imported document becomes "Schody I 1(2)".
              if (myStairProject.Docs.Count > 0)
              {
                  bool isExist = false;
                  foreach (Schody2D stair in myStairProject.Docs)
                  {
                      if (schody.Name.Equals(stair.Name)) { isExist = true; break; }
                  }
                  if (isExist)
                  {
                      string newDocName = string.Empty;
                      for (int i = 1; i < 1000000; i++)
                      {
                          isExist = false;
                          newDocName = schody.Name;
                          newDocName = newDocName + "(" + i.ToString() + ")";
                          foreach (Schody2D stair in myStairProject.Docs)
                          {
                              if (newDocName.Equals(stair.Name)) { isExist = true; break; }
                          }
                          if (!isExist) 
                          {
                              schody.Name = newDocName;
                              break; 
                          }
                      }
                  }
              }

              myForm = new frmStairPreview(schody);
              myForm.Text = schody.Name;
              myForm.Name = schody.Name;
              myForm.MdiParent = this;

              myForm.Data.myStairProject = myStairProject;

              myForm.Data.Opis = myAppSettings.Opis;
              myForm.Data.LiniaBiegu.GrotStrzalki = myAppSettings.GrotLiniiBiegu;
              myForm.Data.LiniaBiegu.PunktZaczepienia = myAppSettings.PunktZaczLiniiBiegu;

              // The document takes the project's current OS object, which can still be null if no
              // document has been created in this project yet.
              myForm.Data.OS = myStairProject.OS;

              myActiveMDIForm = myForm;
              myActiveMDIForm.Load += new System.EventHandler(this.myActiveMDIForm_LoadEventHandler);
              myActiveMDIForm.FormClosed += new FormClosedEventHandler(myActiveMDIForm_FormClosedEventHandler);
              myActiveMDIForm.GotFocus += new System.EventHandler(this.myActiveMDIForm_GotFocusEventHandler);
              myActiveMDIForm.ViewModeChanged += new System.EventHandler(this.wPreviewMax_ViewModeChanged);

              //dodanie nowego dokumentu do projektu
              myStairProject.Docs.Add(myForm.Data);

              if (schody.GetType() == typeof(SP_Data.Schody_I)) { indexImage = 0; }
              if (schody.GetType() == typeof(SP_Data.Schody_L)) { indexImage = 1; }
              if (schody.GetType() == typeof(SP_Data.Schody_U)) { indexImage = 2; }
              if (schody.GetType() == typeof(SP_Data.Schody_C)) { indexImage = 3; }
              if (schody.GetType() == typeof(SP_Data.Schody_O)) { indexImage = 4; }

              listViewDocuments.Items.Add(myForm.Text, indexImage);
              myActiveMDIForm.Data.ObliczStopnie();
              myForm.Show();

              myForm.Data.OnValueChanged(EventArgs.Empty);

              //ustawienie widoku jednodokumentowego
              IsSingleView = IsSingleView;
          }


      }

      private void importujToolStripMenuItem_Click(object sender, EventArgs e)
      {
          ShowDemoMessage();
      }
      private void kopiujToolStripMenuItem_Click(object sender, EventArgs e)
      {
          tsBtnCopy_Click(sender, e);
      }

      private void wklejToolStripMenuItem_Click(object sender, EventArgs e)
      {
          tsBtnPaste_Click(sender, e);
      }

      /// <summary>
      /// Closing the active child is all it takes; the FormClosed handler removes the document from
      /// the project and the explorer list.
      /// </summary>
      private void tsBtnDelete_Click(object sender, EventArgs e)
      {
          if (MdiChildren.GetLength(0) == 0)
          {
              return;
          }
          else
          {
              myActiveMDIForm.Close();
              return;
          }
      }
      
      private void usunToolStripMenuItem2_Click(object sender, EventArgs e)
      {
          tsBtnDelete_Click(sender, e);
      }

      #endregion kopiuj, wklej

      #region szablon

      /// <summary>
      /// The template is passed by reference, so the dialog can replace the Szablon object inside
      /// the settings; new documents then use it.
      /// </summary>
      private void tsBtnSzablon_Click(object sender, EventArgs e)
      {
          frmSzablon myDlg = new frmSzablon(ref myAppSettings.Szablon);
          myDlg.openFileDialog1 = openFileDialog1;
          myDlg.ShowDialog();
      }

      #endregion szablon

      #region import, export schodów

      private void importujToolStripMenuItem_Click_1(object sender, EventArgs e)
      {
          importujToolStripMenuItem_Click(sender, e);
      }

      private void eksportujToolStripMenuItem1_Click(object sender, EventArgs e)
      {
          eksportujToolStripMenuItem_Click(sender, e);
      }

      #endregion import, export schodów





      #endregion Zdarzenia menu ToolStripButton


      /// <summary>
      /// Mono przy zamykaniu okna sprawdza wszystkie kontrolki (także ukrytych paneli innych typów schodów),
      /// Windows tylko aktywną.
      /// </summary>
      public override bool ValidateChildren()
      {
          return Validate(true);
      }

      /// <summary>
      /// The view mode and the settings are saved on every close attempt, after the workspace has
      /// been cleared.
      /// </summary>
      private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
      {
          if (!ZamknijProjekt())
          {
              e.Cancel = true;
          }
          myAppSettings.IsSingleView = this.IsSingleView;
          SaveAppSettingsToFile();
      }

      private void kopiujMenu_Click(object sender, EventArgs e)
      {
          tsBtnCopy_Click(sender, e);
      }

      private void wklejMenu_Click(object sender, EventArgs e)
      {
          tsBtnPaste_Click(sender, e);
      }

      private void usunMenu_Click(object sender, EventArgs e)
      {
          tsBtnDelete_Click(sender, e);
      }

      private void edytujOtworMenu_Click(object sender, EventArgs e)
      {
          tsBtnOtworStrop_Edycja_Click(sender, e);
      }

      private void pokazOtworMenu_Click(object sender, EventArgs e)
      {
          tsBtnOtworStrop_Pokaz_Click(sender,e);
          // The check mark is read from myActiveMDIForm's data. In single view the toggle acted on
          // wPreviewMax, which shares that data and the same OS instance, so the value matches.
          pokazOtworMenu.Checked = myActiveMDIForm.Data.OS.Pokaz;
      }

      private void dopasujDoOtworuMenu_Click(object sender, EventArgs e)
      {
          tsBtnOtworStrop_Dopasuj_Click(sender, e);
      }

      private void daneProjektoweMenu_Click(object sender, EventArgs e)
      {
          tsBtnProjektInfo_Click(sender,e);
      }

      private void ustawieniaPoczMenu_Click(object sender, EventArgs e)
      {
          tsBtnSzablon_Click(sender, e);
      }

      #region DoStatusBar
      /// <summary>
      /// Shows the project title and number, with " - " standing in for an empty value or a missing
      /// project.
      /// </summary>
      private void DoStatusBar()
      {
          if (myStairProject != null)
          {
              if (myStairProject.ProjektInfo.TytulProjektu != "")
                  slblNazwaProjektu_Value.Text = myStairProject.ProjektInfo.TytulProjektu;
              else
                  slblNazwaProjektu_Value.Text = " - ";

              if (myStairProject.ProjektInfo.NrProjektu != "")
                  slblNrProjektu_Value.Text = myStairProject.ProjektInfo.NrProjektu;
              else
                  slblNrProjektu_Value.Text = " - ";
          }
          else
          {
              slblNazwaProjektu_Value.Text = " - ";
              slblNrProjektu_Value.Text = " - ";
          }

      }
      #endregion DoStatusBar


      #region RecentStairFiles

      /// <summary>
      /// The settings object records the path; the menu is then rebuilt from its updated list.
      /// </summary>
      private void SaveInRecentFiles(string fileName)
      {
          myAppSettings.SaveInRecentFiles(fileName);
          UpdateRecentFiles();
      }

      /// <summary>
      /// Items are numbered from 1 in settings order. Each item shows the path shortened to 64
      /// characters and keeps the full path in Tag for frmRecentFile_Click.
      /// </summary>
      private void UpdateRecentFiles()
      {
          //czyszczenie listy plików
          ostatnioOtwartePlikiToolStripMenuItem.DropDownItems.Clear();

          //wypełanienie listy
          for (int j = 0; j < myAppSettings.RecentFiles.Count; j++)
          {
              string fileName = myAppSettings.RecentFiles[j];
              ostatnioOtwartePlikiToolStripMenuItem.DropDownItems.Add(new ToolStripMenuItem((j + 1).ToString() + " " + PrzytnijNazwePliku(fileName, 64)));
              ostatnioOtwartePlikiToolStripMenuItem.DropDownItems[j].Tag = fileName;
              ostatnioOtwartePlikiToolStripMenuItem.DropDownItems[j].Click += new System.EventHandler(this.frmRecentFile_Click);

          }
      }

      /// <summary>
      /// Clears the workspace first and then loads the path stored in the clicked item's Tag.
      /// </summary>
      private void frmRecentFile_Click(object sender, EventArgs e)
      {
          if (!ZamknijProjekt())
          {
              return;
          }

          string fileName = ((ToolStripMenuItem)sender).Tag.ToString();

          LoadFromFile(fileName);
      }

      /// <summary>
      /// Keeps the first path part and the file name, and between them inserts the nearest
      /// directories as long as they fit. Example with maxSize 20 and
      /// "C:\aaaa\bbbb\cccc\dddd\plik.stp" (31 characters): the start is "C:\...\plik.stp" (15);
      /// "dddd\" fits exactly (20), "cccc\" would make 25, so the result is "C:\...\dddd\plik.stp".
      /// </summary>
      private string PrzytnijNazwePliku(string filePath, byte maxSize)
      {
          string result = filePath;
          if (filePath.Length <= maxSize) { return result; }

          int i = 0;
          string[] fileNames = filePath.Split(@"\".ToCharArray());
          string name = fileNames[0] + @"\...\";
          i = name.Length;
          name = name + fileNames[fileNames.GetLength(0) - 1];

          // Each directory is inserted at the same position, right after the "...\" part, so
          // directories added later land to the left and the original order is kept.
          for (int j = fileNames.GetUpperBound(0) - 1; j >= 1; j--)
          {
              if (name.Length + fileNames[j].Length + 1 > maxSize) { break; }
              name = name.Insert(i, fileNames[j] + @"\");
          }

          // A name that is still too long is cut to maxSize - 3 characters plus "...". A path
          // without backslashes always ends up here, because its first and last parts are the
          // whole path.
          if (name.Length > maxSize)
          {
              name = name.Substring(0, (int)maxSize - 3) + "...";
          }
          result = name;

          return result;
      }

      #endregion RecentStairFiles

      #region wyświetlanie dokumentów

      private void tsBtnSingleView_Click(object sender, EventArgs e)
      {
          widokPojedyńczegoDokumentuToolStripMenuItem_Click(sender, e);
      }

      private void tsBtnMultiView_Click(object sender, EventArgs e)
      {
          widokWieluDokumentówToolStripMenuItem_Click(sender, e);
      }


      /// <summary>
      /// The single-view and multi-view menu items and toolbar buttons all end in the IsSingleView
      /// setter, which updates the check marks of both.
      /// </summary>
      private void widokPojedyńczegoDokumentuToolStripMenuItem_Click(object sender, EventArgs e)
      {
          IsSingleView = true;
      }
      private void widokWieluDokumentówToolStripMenuItem_Click(object sender, EventArgs e)
      {
          IsSingleView = false;
      }

      #endregion wyświetlanie dokumentów

      private void opcjeToolStripMenuItem_Click(object sender, EventArgs e)
      {

      }

      private void oProgramieToolStripMenuItem_Click(object sender, EventArgs e)
      {
          RaldeRio.SP_Presentation.frmProgramInfo myDlg = new frmProgramInfo();
          myDlg.ShowDialog();
      }

      /// <summary>
      /// The shared information message used by the save, export, import, copy and paste handlers.
      /// </summary>
      private void ShowDemoMessage()
      {
          string message = "W wersji demonstracyjnej ta funkcja jest niedostępna.";
          MessageBox.Show(message, "StairProject", MessageBoxButtons.OK, MessageBoxIcon.Information);

      }

      /// <summary>
      /// Sets a fixed license key, then shows the license dialog when the key is empty or when the
      /// dialog reports it as invalid; on OK the text entered in the dialog becomes the stored key.
      /// Errors creating the dialog end the check after a message.
      /// </summary>
      private void CheckLicense()
      {
          try
          {
              myAppSettings.LicenseKey = "<DEMO_LICENSE_KEY>";
          }
          catch
          {
              string message = "Błędny klucz licencji demo.";
              MessageBox.Show(message, "StairProject", MessageBoxButtons.OK);
              return;
          }

          frmLicenseQLM myDlg;
          try
          {
              myDlg = new RaldeRio.SP_Presentation.frmLicenseQLM();
          }
          catch
          {
              string message = "Błąd licencji.";
              MessageBox.Show(message, "StairProject", MessageBoxButtons.OK);
              return;
          }

          if (myAppSettings.LicenseKey.Equals(string.Empty))
          {
              if (myDlg.ShowDialog() == DialogResult.OK)
              {
                  myAppSettings.LicenseKey = myDlg.txtKey.Text;
              }

          }
          else
          {
              myDlg.txtKey.Text = myAppSettings.LicenseKey;
              if (!myDlg.ValidateLicense())
              {
                  if (myDlg.ShowDialog() == DialogResult.OK)
                  {
                      myAppSettings.LicenseKey = myDlg.txtKey.Text;
                  }
              }
          }
      }

      private void frmMain_Shown(object sender, EventArgs e)
      {
      }

        private void pomoc2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The help file is looked for next to the executable and opened only if it exists.
            string sHelpFile = Application.StartupPath + "/sp2help.chm";
            if (System.IO.File.Exists(sHelpFile))
            {
                Help.ShowHelp(this, sHelpFile);
            }
        }

        private void tsBtnPreview3D_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Any exception from the license dialog is shown to the user as a message instead of being
        /// thrown further.
        /// </summary>
        private void licencjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmLicenseQLM myDlg = new frmLicenseQLM(true);
                if (myDlg.ShowDialog() == DialogResult.OK)
                {
                    myAppSettings.LicenseKey = myDlg.txtKey.Text;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "StairProject");
            }


        }

      #region Windows Form Designer generated code

      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Disposes the designer components container along with the form.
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
      /// Designer setup: it builds the menus, toolbars, explorer panel and dialogs, wires every
      /// click handler shown above, and makes the Okno menu the MDI window list.
      /// </summary>
      private void InitializeComponent()
      {
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
          this.MainMenuStrip = new System.Windows.Forms.MenuStrip();
          this.plikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.tsmi_New = new System.Windows.Forms.ToolStripMenuItem();
          this.tsmi_Type_I = new System.Windows.Forms.ToolStripMenuItem();
          this.tsmi_Type_L = new System.Windows.Forms.ToolStripMenuItem();
          this.tsmi_Type_U = new System.Windows.Forms.ToolStripMenuItem();
          this.tsmi_Type_C = new System.Windows.Forms.ToolStripMenuItem();
          this.tsmi_Type_O = new System.Windows.Forms.ToolStripMenuItem();
          this.otwórzToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.zapiszToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.zapiszJakoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.imporujToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.eksportujToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
          this.ustawieniaStronyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.podgladWydrukuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.drukujToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
          this.ostatnioOtwartePlikiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
          this.zakończToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.widokToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.kopiujMenu = new System.Windows.Forms.ToolStripMenuItem();
          this.wklejMenu = new System.Windows.Forms.ToolStripMenuItem();
          this.usunMenu = new System.Windows.Forms.ToolStripMenuItem();
          this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
          this.edytujOtworMenu = new System.Windows.Forms.ToolStripMenuItem();
          this.pokazOtworMenu = new System.Windows.Forms.ToolStripMenuItem();
          this.dopasujDoOtworuMenu = new System.Windows.Forms.ToolStripMenuItem();
          this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
          this.widokPojedyńczegoDokumentuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.widokWieluDokumentówToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.daneProjektoweMenu = new System.Windows.Forms.ToolStripMenuItem();
          this.ustawieniaPoczMenu = new System.Windows.Forms.ToolStripMenuItem();
          this.opcjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.oknoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.pomocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.pomoc2ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.oProgramieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.statusStrip1 = new System.Windows.Forms.StatusStrip();
          this.slblNazwaProjektu = new System.Windows.Forms.ToolStripStatusLabel();
          this.slblNazwaProjektu_Value = new System.Windows.Forms.ToolStripStatusLabel();
          this.slblNrProjektu = new System.Windows.Forms.ToolStripStatusLabel();
          this.slblNrProjektu_Value = new System.Windows.Forms.ToolStripStatusLabel();
          this.panProps = new System.Windows.Forms.Panel();
          this.MainToolStrip = new System.Windows.Forms.ToolStrip();
          this.tsBtnOtworzProjekt = new System.Windows.Forms.ToolStripButton();
          this.tsBtnZamknijProjekt = new System.Windows.Forms.ToolStripButton();
          this.tsBtnZapiszProjekt = new System.Windows.Forms.ToolStripButton();
          this.toolStripSeparator9 = new System.Windows.Forms.ToolStripSeparator();
          this.tsBtnProjektInfo = new System.Windows.Forms.ToolStripButton();
          this.tsBtnSzablon = new System.Windows.Forms.ToolStripButton();
          this.KonfigWydrukuToolStripButton = new System.Windows.Forms.ToolStripButton();
          this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
          this.Typ_I_ToolStripButton = new System.Windows.Forms.ToolStripButton();
          this.Typ_L_ToolStripButton = new System.Windows.Forms.ToolStripButton();
          this.Typ_U_ToolStripButton = new System.Windows.Forms.ToolStripButton();
          this.Typ_C_ToolStripButton = new System.Windows.Forms.ToolStripButton();
          this.Typ_O_ToolStripButton = new System.Windows.Forms.ToolStripButton();
          this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
          this.UstawieniaStronyEkranuToolStripButton = new System.Windows.Forms.ToolStripButton();
          this.PodgladStronyEkranutoolStripButton1 = new System.Windows.Forms.ToolStripButton();
          this.DrukujEkranToolStripButton = new System.Windows.Forms.ToolStripButton();
          this.tsBtnOtworStrop_Edycja = new System.Windows.Forms.ToolStripButton();
          this.tsBtnOtworStrop_Pokaz = new System.Windows.Forms.ToolStripButton();
          this.tsBtnOtworStrop_Dopasuj = new System.Windows.Forms.ToolStripButton();
          this.toolStripSeparator_OtworWstropie = new System.Windows.Forms.ToolStripSeparator();
          this.tsBtnSingleView = new System.Windows.Forms.ToolStripButton();
          this.tsBtnMultiView = new System.Windows.Forms.ToolStripButton();
          this.tsBtnPreview3D = new System.Windows.Forms.ToolStripButton();
          this.splitterProps = new System.Windows.Forms.Splitter();
          this.imgList24x24_bw = new System.Windows.Forms.ImageList(this.components);
          this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
          this.printDocument1 = new System.Drawing.Printing.PrintDocument();
          this.printDialog1 = new System.Windows.Forms.PrintDialog();
          this.panProjectExplorer = new System.Windows.Forms.Panel();
          this.listViewDocuments = new System.Windows.Forms.ListView();
          this.ProjExplContextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
          this.kopiujToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.wklejToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.usunToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
          this.importujToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.eksportujToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
          this.imageListDocuments2 = new System.Windows.Forms.ImageList(this.components);
          this.label1 = new System.Windows.Forms.Label();
          this.toolStrip1 = new System.Windows.Forms.ToolStrip();
          this.tsBtnCopy = new System.Windows.Forms.ToolStripButton();
          this.tsBtnPaste = new System.Windows.Forms.ToolStripButton();
          this.tsBtnDelete = new System.Windows.Forms.ToolStripButton();
          this.lblProjExplorerCaption = new System.Windows.Forms.Label();
          this.lblHelper1 = new System.Windows.Forms.Label();
          this.imgListDocuments = new System.Windows.Forms.ImageList(this.components);
          this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
          this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
          this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
          this.imageListViewMode = new System.Windows.Forms.ImageList(this.components);
          this.licencjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
          this.MainMenuStrip.SuspendLayout();
          this.statusStrip1.SuspendLayout();
          this.MainToolStrip.SuspendLayout();
          this.panProjectExplorer.SuspendLayout();
          this.ProjExplContextMenuStrip1.SuspendLayout();
          this.toolStrip1.SuspendLayout();
          this.SuspendLayout();
          // 
          // MainMenuStrip
          // 
          this.MainMenuStrip.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.MainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this.plikToolStripMenuItem,
          this.widokToolStripMenuItem,
          this.oknoToolStripMenuItem,
          this.pomocToolStripMenuItem});
          this.MainMenuStrip.Location = new System.Drawing.Point(0, 0);
          this.MainMenuStrip.MdiWindowListItem = this.oknoToolStripMenuItem;
          this.MainMenuStrip.Name = "MainMenuStrip";
          this.MainMenuStrip.Size = new System.Drawing.Size(944, 24);
          this.MainMenuStrip.TabIndex = 0;
          this.MainMenuStrip.Text = "menuStrip1";
          // 
          // plikToolStripMenuItem
          // 
          this.plikToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this.tsmi_New,
          this.otwórzToolStripMenuItem,
          this.zapiszToolStripMenuItem,
          this.zapiszJakoToolStripMenuItem,
          this.imporujToolStripMenuItem,
          this.eksportujToolStripMenuItem,
          this.toolStripSeparator1,
          this.ustawieniaStronyToolStripMenuItem,
          this.podgladWydrukuToolStripMenuItem,
          this.drukujToolStripMenuItem,
          this.toolStripSeparator6,
          this.ostatnioOtwartePlikiToolStripMenuItem,
          this.toolStripSeparator2,
          this.zakończToolStripMenuItem});
          this.plikToolStripMenuItem.Name = "plikToolStripMenuItem";
          this.plikToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
          this.plikToolStripMenuItem.Text = "Plik";
          // 
          // tsmi_New
          // 
          this.tsmi_New.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this.tsmi_Type_I,
          this.tsmi_Type_L,
          this.tsmi_Type_U,
          this.tsmi_Type_C,
          this.tsmi_Type_O});
          this.tsmi_New.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_New.Image")));
          this.tsmi_New.Name = "tsmi_New";
          this.tsmi_New.Size = new System.Drawing.Size(187, 22);
          this.tsmi_New.Text = "Nowe schody...";
          // 
          // tsmi_Type_I
          // 
          this.tsmi_Type_I.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_Type_I.Image")));
          this.tsmi_Type_I.Name = "tsmi_Type_I";
          this.tsmi_Type_I.Size = new System.Drawing.Size(103, 22);
          this.tsmi_Type_I.Text = "Typ I";
          this.tsmi_Type_I.Click += new System.EventHandler(this.tsmi_TypSchodow_Click);
          // 
          // tsmi_Type_L
          // 
          this.tsmi_Type_L.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_Type_L.Image")));
          this.tsmi_Type_L.Name = "tsmi_Type_L";
          this.tsmi_Type_L.Size = new System.Drawing.Size(103, 22);
          this.tsmi_Type_L.Text = "Typ L";
          this.tsmi_Type_L.Click += new System.EventHandler(this.tsmi_TypSchodow_Click);
          // 
          // tsmi_Type_U
          // 
          this.tsmi_Type_U.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_Type_U.Image")));
          this.tsmi_Type_U.Name = "tsmi_Type_U";
          this.tsmi_Type_U.Size = new System.Drawing.Size(103, 22);
          this.tsmi_Type_U.Text = "Typ U";
          this.tsmi_Type_U.Click += new System.EventHandler(this.tsmi_TypSchodow_Click);
          // 
          // tsmi_Type_C
          // 
          this.tsmi_Type_C.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_Type_C.Image")));
          this.tsmi_Type_C.Name = "tsmi_Type_C";
          this.tsmi_Type_C.Size = new System.Drawing.Size(103, 22);
          this.tsmi_Type_C.Text = "Typ C";
          this.tsmi_Type_C.Click += new System.EventHandler(this.tsmi_TypSchodow_Click);
          // 
          // tsmi_Type_O
          // 
          this.tsmi_Type_O.Image = ((System.Drawing.Image)(resources.GetObject("tsmi_Type_O.Image")));
          this.tsmi_Type_O.Name = "tsmi_Type_O";
          this.tsmi_Type_O.Size = new System.Drawing.Size(103, 22);
          this.tsmi_Type_O.Text = "Typ O";
          this.tsmi_Type_O.Click += new System.EventHandler(this.tsmi_TypSchodow_Click);
          // 
          // otwórzToolStripMenuItem
          // 
          this.otwórzToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("otwórzToolStripMenuItem.Image")));
          this.otwórzToolStripMenuItem.Name = "otwórzToolStripMenuItem";
          this.otwórzToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
          this.otwórzToolStripMenuItem.Text = "Otwórz projekt...";
          this.otwórzToolStripMenuItem.Click += new System.EventHandler(this.otwórzToolStripMenuItem_Click);
          // 
          // zapiszToolStripMenuItem
          // 
          this.zapiszToolStripMenuItem.Enabled = false;
          this.zapiszToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("zapiszToolStripMenuItem.Image")));
          this.zapiszToolStripMenuItem.Name = "zapiszToolStripMenuItem";
          this.zapiszToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
          this.zapiszToolStripMenuItem.Text = "Zapisz projekt...";
          this.zapiszToolStripMenuItem.Click += new System.EventHandler(this.zapiszToolStripMenuItem_Click);
          // 
          // zapiszJakoToolStripMenuItem
          // 
          this.zapiszJakoToolStripMenuItem.Enabled = false;
          this.zapiszJakoToolStripMenuItem.Name = "zapiszJakoToolStripMenuItem";
          this.zapiszJakoToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
          this.zapiszJakoToolStripMenuItem.Text = "Zapisz projekt jako...";
          this.zapiszJakoToolStripMenuItem.Click += new System.EventHandler(this.zapiszJakoToolStripMenuItem_Click);
          // 
          // imporujToolStripMenuItem
          // 
          this.imporujToolStripMenuItem.Name = "imporujToolStripMenuItem";
          this.imporujToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
          this.imporujToolStripMenuItem.Text = "Importuj schody...";
          this.imporujToolStripMenuItem.Click += new System.EventHandler(this.importujToolStripMenuItem_Click);
          // 
          // eksportujToolStripMenuItem
          // 
          this.eksportujToolStripMenuItem.Enabled = false;
          this.eksportujToolStripMenuItem.Name = "eksportujToolStripMenuItem";
          this.eksportujToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
          this.eksportujToolStripMenuItem.Text = "Eksportuj schody...";
          this.eksportujToolStripMenuItem.Click += new System.EventHandler(this.eksportujToolStripMenuItem_Click);
          // 
          // toolStripSeparator1
          // 
          this.toolStripSeparator1.Name = "toolStripSeparator1";
          this.toolStripSeparator1.Size = new System.Drawing.Size(184, 6);
          // 
          // ustawieniaStronyToolStripMenuItem
          // 
          this.ustawieniaStronyToolStripMenuItem.Enabled = false;
          this.ustawieniaStronyToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("ustawieniaStronyToolStripMenuItem.Image")));
          this.ustawieniaStronyToolStripMenuItem.Name = "ustawieniaStronyToolStripMenuItem";
          this.ustawieniaStronyToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
          this.ustawieniaStronyToolStripMenuItem.Text = "Ustawienia strony...";
          this.ustawieniaStronyToolStripMenuItem.Visible = false;
          this.ustawieniaStronyToolStripMenuItem.Click += new System.EventHandler(this.ustawieniaStronyToolStripMenuItem_Click);
          // 
          // podgladWydrukuToolStripMenuItem
          // 
          this.podgladWydrukuToolStripMenuItem.Enabled = false;
          this.podgladWydrukuToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("podgladWydrukuToolStripMenuItem.Image")));
          this.podgladWydrukuToolStripMenuItem.Name = "podgladWydrukuToolStripMenuItem";
          this.podgladWydrukuToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
          this.podgladWydrukuToolStripMenuItem.Text = "Podgląd wydruku...";
          this.podgladWydrukuToolStripMenuItem.Click += new System.EventHandler(this.podgladWydrukuToolStripMenuItem_Click);
          // 
          // drukujToolStripMenuItem
          // 
          this.drukujToolStripMenuItem.Enabled = false;
          this.drukujToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("drukujToolStripMenuItem.Image")));
          this.drukujToolStripMenuItem.Name = "drukujToolStripMenuItem";
          this.drukujToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
          this.drukujToolStripMenuItem.Text = "Drukuj...";
          this.drukujToolStripMenuItem.Visible = false;
          this.drukujToolStripMenuItem.Click += new System.EventHandler(this.drukujToolStripMenuItem_Click);
          // 
          // toolStripSeparator6
          // 
          this.toolStripSeparator6.Name = "toolStripSeparator6";
          this.toolStripSeparator6.Size = new System.Drawing.Size(184, 6);
          // 
          // ostatnioOtwartePlikiToolStripMenuItem
          // 
          this.ostatnioOtwartePlikiToolStripMenuItem.Name = "ostatnioOtwartePlikiToolStripMenuItem";
          this.ostatnioOtwartePlikiToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
          this.ostatnioOtwartePlikiToolStripMenuItem.Text = "Ostatnio otwarte pliki";
          // 
          // toolStripSeparator2
          // 
          this.toolStripSeparator2.Name = "toolStripSeparator2";
          this.toolStripSeparator2.Size = new System.Drawing.Size(184, 6);
          // 
          // zakończToolStripMenuItem
          // 
          this.zakończToolStripMenuItem.Name = "zakończToolStripMenuItem";
          this.zakończToolStripMenuItem.Size = new System.Drawing.Size(187, 22);
          this.zakończToolStripMenuItem.Text = "Zakończ";
          this.zakończToolStripMenuItem.Click += new System.EventHandler(this.zakończToolStripMenuItem_Click);
          // 
          // widokToolStripMenuItem
          // 
          this.widokToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this.kopiujMenu,
          this.wklejMenu,
          this.usunMenu,
          this.toolStripSeparator4,
          this.edytujOtworMenu,
          this.pokazOtworMenu,
          this.dopasujDoOtworuMenu,
          this.toolStripSeparator5,
          this.widokPojedyńczegoDokumentuToolStripMenuItem,
          this.widokWieluDokumentówToolStripMenuItem,
          this.daneProjektoweMenu,
          this.ustawieniaPoczMenu,
          this.opcjeToolStripMenuItem});
          this.widokToolStripMenuItem.Name = "widokToolStripMenuItem";
          this.widokToolStripMenuItem.Size = new System.Drawing.Size(51, 20);
          this.widokToolStripMenuItem.Text = "Edycja";
          // 
          // kopiujMenu
          // 
          this.kopiujMenu.Enabled = false;
          this.kopiujMenu.Image = ((System.Drawing.Image)(resources.GetObject("kopiujMenu.Image")));
          this.kopiujMenu.Name = "kopiujMenu";
          this.kopiujMenu.Size = new System.Drawing.Size(265, 22);
          this.kopiujMenu.Text = "Kopiuj";
          this.kopiujMenu.Click += new System.EventHandler(this.kopiujMenu_Click);
          // 
          // wklejMenu
          // 
          this.wklejMenu.Enabled = false;
          this.wklejMenu.Image = ((System.Drawing.Image)(resources.GetObject("wklejMenu.Image")));
          this.wklejMenu.Name = "wklejMenu";
          this.wklejMenu.Size = new System.Drawing.Size(265, 22);
          this.wklejMenu.Text = "Wklej";
          this.wklejMenu.Click += new System.EventHandler(this.wklejMenu_Click);
          // 
          // usunMenu
          // 
          this.usunMenu.Enabled = false;
          this.usunMenu.Image = ((System.Drawing.Image)(resources.GetObject("usunMenu.Image")));
          this.usunMenu.Name = "usunMenu";
          this.usunMenu.Size = new System.Drawing.Size(265, 22);
          this.usunMenu.Text = "Usuń";
          this.usunMenu.Click += new System.EventHandler(this.usunMenu_Click);
          // 
          // toolStripSeparator4
          // 
          this.toolStripSeparator4.Name = "toolStripSeparator4";
          this.toolStripSeparator4.Size = new System.Drawing.Size(262, 6);
          // 
          // edytujOtworMenu
          // 
          this.edytujOtworMenu.Enabled = false;
          this.edytujOtworMenu.Name = "edytujOtworMenu";
          this.edytujOtworMenu.Size = new System.Drawing.Size(265, 22);
          this.edytujOtworMenu.Text = "Edytuj otwór w stropie...";
          this.edytujOtworMenu.Click += new System.EventHandler(this.edytujOtworMenu_Click);
          // 
          // pokazOtworMenu
          // 
          this.pokazOtworMenu.Enabled = false;
          this.pokazOtworMenu.Name = "pokazOtworMenu";
          this.pokazOtworMenu.Size = new System.Drawing.Size(265, 22);
          this.pokazOtworMenu.Text = "Pokaż otwór w stropie";
          this.pokazOtworMenu.Click += new System.EventHandler(this.pokazOtworMenu_Click);
          // 
          // dopasujDoOtworuMenu
          // 
          this.dopasujDoOtworuMenu.Enabled = false;
          this.dopasujDoOtworuMenu.Name = "dopasujDoOtworuMenu";
          this.dopasujDoOtworuMenu.Size = new System.Drawing.Size(265, 22);
          this.dopasujDoOtworuMenu.Text = "Dopasuj schody do otworu w stropie";
          this.dopasujDoOtworuMenu.Click += new System.EventHandler(this.dopasujDoOtworuMenu_Click);
          // 
          // toolStripSeparator5
          // 
          this.toolStripSeparator5.Name = "toolStripSeparator5";
          this.toolStripSeparator5.Size = new System.Drawing.Size(262, 6);
          // 
          // widokPojedyńczegoDokumentuToolStripMenuItem
          // 
          this.widokPojedyńczegoDokumentuToolStripMenuItem.Checked = true;
          this.widokPojedyńczegoDokumentuToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
          this.widokPojedyńczegoDokumentuToolStripMenuItem.Enabled = false;
          this.widokPojedyńczegoDokumentuToolStripMenuItem.Name = "widokPojedyńczegoDokumentuToolStripMenuItem";
          this.widokPojedyńczegoDokumentuToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
          this.widokPojedyńczegoDokumentuToolStripMenuItem.Text = "Widok pojedyńczego dokumentu";
          this.widokPojedyńczegoDokumentuToolStripMenuItem.Click += new System.EventHandler(this.widokPojedyńczegoDokumentuToolStripMenuItem_Click);
          // 
          // widokWieluDokumentówToolStripMenuItem
          // 
          this.widokWieluDokumentówToolStripMenuItem.Enabled = false;
          this.widokWieluDokumentówToolStripMenuItem.Name = "widokWieluDokumentówToolStripMenuItem";
          this.widokWieluDokumentówToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
          this.widokWieluDokumentówToolStripMenuItem.Text = "Widok wielu dokumentów";
          this.widokWieluDokumentówToolStripMenuItem.Click += new System.EventHandler(this.widokWieluDokumentówToolStripMenuItem_Click);
          // 
          // daneProjektoweMenu
          // 
          this.daneProjektoweMenu.Enabled = false;
          this.daneProjektoweMenu.Image = ((System.Drawing.Image)(resources.GetObject("daneProjektoweMenu.Image")));
          this.daneProjektoweMenu.Name = "daneProjektoweMenu";
          this.daneProjektoweMenu.Size = new System.Drawing.Size(265, 22);
          this.daneProjektoweMenu.Text = "Dane projektowe...";
          this.daneProjektoweMenu.Click += new System.EventHandler(this.daneProjektoweMenu_Click);
          // 
          // ustawieniaPoczMenu
          // 
          this.ustawieniaPoczMenu.Image = ((System.Drawing.Image)(resources.GetObject("ustawieniaPoczMenu.Image")));
          this.ustawieniaPoczMenu.Name = "ustawieniaPoczMenu";
          this.ustawieniaPoczMenu.Size = new System.Drawing.Size(265, 22);
          this.ustawieniaPoczMenu.Text = "Ustawienia początkowe...";
          this.ustawieniaPoczMenu.Click += new System.EventHandler(this.ustawieniaPoczMenu_Click);
          // 
          // opcjeToolStripMenuItem
          // 
          this.opcjeToolStripMenuItem.Name = "opcjeToolStripMenuItem";
          this.opcjeToolStripMenuItem.Size = new System.Drawing.Size(265, 22);
          this.opcjeToolStripMenuItem.Text = "Opcje...";
          this.opcjeToolStripMenuItem.Visible = false;
          this.opcjeToolStripMenuItem.Click += new System.EventHandler(this.opcjeToolStripMenuItem_Click);
          // 
          // oknoToolStripMenuItem
          // 
          this.oknoToolStripMenuItem.Name = "oknoToolStripMenuItem";
          this.oknoToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
          this.oknoToolStripMenuItem.Text = "&Okno";
          // 
          // pomocToolStripMenuItem
          // 
          this.pomocToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this.pomoc2ToolStripMenuItem,
          this.licencjaToolStripMenuItem,
          this.oProgramieToolStripMenuItem});
          this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
          this.pomocToolStripMenuItem.Size = new System.Drawing.Size(53, 20);
          this.pomocToolStripMenuItem.Text = "Pomoc";
          // 
          // pomoc2ToolStripMenuItem
          // 
          this.pomoc2ToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("pomoc2ToolStripMenuItem.Image")));
          this.pomoc2ToolStripMenuItem.Name = "pomoc2ToolStripMenuItem";
          this.pomoc2ToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
          this.pomoc2ToolStripMenuItem.Text = "Pomoc do programu";
          this.pomoc2ToolStripMenuItem.Click += new System.EventHandler(this.pomoc2ToolStripMenuItem_Click);
          // 
          // oProgramieToolStripMenuItem
          // 
          this.oProgramieToolStripMenuItem.Name = "oProgramieToolStripMenuItem";
          this.oProgramieToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
          this.oProgramieToolStripMenuItem.Text = "O programie...";
          this.oProgramieToolStripMenuItem.Click += new System.EventHandler(this.oProgramieToolStripMenuItem_Click);
          // 
          // statusStrip1
          // 
          this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this.slblNazwaProjektu,
          this.slblNazwaProjektu_Value,
          this.slblNrProjektu,
          this.slblNrProjektu_Value});
          this.statusStrip1.Location = new System.Drawing.Point(0, 662);
          this.statusStrip1.Name = "statusStrip1";
          this.statusStrip1.Size = new System.Drawing.Size(944, 22);
          this.statusStrip1.TabIndex = 1;
          this.statusStrip1.Text = "statusStrip1";
          // 
          // slblNazwaProjektu
          // 
          this.slblNazwaProjektu.ForeColor = System.Drawing.SystemColors.HotTrack;
          this.slblNazwaProjektu.Name = "slblNazwaProjektu";
          this.slblNazwaProjektu.Size = new System.Drawing.Size(47, 17);
          this.slblNazwaProjektu.Text = "Projekt:";
          // 
          // slblNazwaProjektu_Value
          // 
          this.slblNazwaProjektu_Value.ForeColor = System.Drawing.SystemColors.ControlText;
          this.slblNazwaProjektu_Value.Name = "slblNazwaProjektu_Value";
          this.slblNazwaProjektu_Value.Size = new System.Drawing.Size(0, 17);
          // 
          // slblNrProjektu
          // 
          this.slblNrProjektu.ForeColor = System.Drawing.SystemColors.HotTrack;
          this.slblNrProjektu.Name = "slblNrProjektu";
          this.slblNrProjektu.Size = new System.Drawing.Size(70, 17);
          this.slblNrProjektu.Text = "Nr projektu:";
          // 
          // slblNrProjektu_Value
          // 
          this.slblNrProjektu_Value.ForeColor = System.Drawing.SystemColors.ControlText;
          this.slblNrProjektu_Value.Name = "slblNrProjektu_Value";
          this.slblNrProjektu_Value.Size = new System.Drawing.Size(0, 17);
          // 
          // panProps
          // 
          this.panProps.BackColor = System.Drawing.SystemColors.Control;
          this.panProps.Dock = System.Windows.Forms.DockStyle.Right;
          this.panProps.Location = new System.Drawing.Point(628, 60);
          this.panProps.MaximumSize = new System.Drawing.Size(316, 0);
          this.panProps.MinimumSize = new System.Drawing.Size(316, 0);
          this.panProps.Name = "panProps";
          this.panProps.Size = new System.Drawing.Size(316, 602);
          this.panProps.TabIndex = 0;
          // 
          // MainToolStrip
          // 
          this.MainToolStrip.AutoSize = false;
          this.MainToolStrip.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.MainToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
          this.MainToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
          this.MainToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this.tsBtnOtworzProjekt,
          this.tsBtnZamknijProjekt,
          this.tsBtnZapiszProjekt,
          this.toolStripSeparator9,
          this.tsBtnProjektInfo,
          this.tsBtnSzablon,
          this.KonfigWydrukuToolStripButton,
          this.toolStripSeparator7,
          this.Typ_I_ToolStripButton,
          this.Typ_L_ToolStripButton,
          this.Typ_U_ToolStripButton,
          this.Typ_C_ToolStripButton,
          this.Typ_O_ToolStripButton,
          this.toolStripSeparator3,
          this.UstawieniaStronyEkranuToolStripButton,
          this.PodgladStronyEkranutoolStripButton1,
          this.DrukujEkranToolStripButton,
          this.tsBtnOtworStrop_Edycja,
          this.tsBtnOtworStrop_Pokaz,
          this.tsBtnOtworStrop_Dopasuj,
          this.toolStripSeparator_OtworWstropie,
          this.tsBtnSingleView,
          this.tsBtnMultiView,
          this.tsBtnPreview3D});
          this.MainToolStrip.Location = new System.Drawing.Point(0, 24);
          this.MainToolStrip.Name = "MainToolStrip";
          this.MainToolStrip.Padding = new System.Windows.Forms.Padding(6, 0, 1, 0);
          this.MainToolStrip.Size = new System.Drawing.Size(944, 36);
          this.MainToolStrip.TabIndex = 0;
          // 
          // tsBtnOtworzProjekt
          // 
          this.tsBtnOtworzProjekt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.tsBtnOtworzProjekt.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnOtworzProjekt.Image")));
          this.tsBtnOtworzProjekt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
          this.tsBtnOtworzProjekt.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.tsBtnOtworzProjekt.Name = "tsBtnOtworzProjekt";
          this.tsBtnOtworzProjekt.Size = new System.Drawing.Size(28, 33);
          this.tsBtnOtworzProjekt.Text = "Otwórz projekt";
          this.tsBtnOtworzProjekt.Click += new System.EventHandler(this.OtworzToolStripButton_Click);
          // 
          // tsBtnZamknijProjekt
          // 
          this.tsBtnZamknijProjekt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.tsBtnZamknijProjekt.Enabled = false;
          this.tsBtnZamknijProjekt.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnZamknijProjekt.Image")));
          this.tsBtnZamknijProjekt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
          this.tsBtnZamknijProjekt.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.tsBtnZamknijProjekt.Name = "tsBtnZamknijProjekt";
          this.tsBtnZamknijProjekt.Size = new System.Drawing.Size(28, 33);
          this.tsBtnZamknijProjekt.Text = "Zamknij projekt";
          this.tsBtnZamknijProjekt.Click += new System.EventHandler(this.tsBtnZamknijProjekt_Click);
          // 
          // tsBtnZapiszProjekt
          // 
          this.tsBtnZapiszProjekt.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.tsBtnZapiszProjekt.Enabled = false;
          this.tsBtnZapiszProjekt.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnZapiszProjekt.Image")));
          this.tsBtnZapiszProjekt.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
          this.tsBtnZapiszProjekt.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.tsBtnZapiszProjekt.Name = "tsBtnZapiszProjekt";
          this.tsBtnZapiszProjekt.Size = new System.Drawing.Size(28, 33);
          this.tsBtnZapiszProjekt.Text = "Zapisz projekt";
          this.tsBtnZapiszProjekt.Click += new System.EventHandler(this.ZapiszToolStripButton_Click);
          // 
          // toolStripSeparator9
          // 
          this.toolStripSeparator9.Name = "toolStripSeparator9";
          this.toolStripSeparator9.Size = new System.Drawing.Size(6, 36);
          // 
          // tsBtnProjektInfo
          // 
          this.tsBtnProjektInfo.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.tsBtnProjektInfo.Enabled = false;
          this.tsBtnProjektInfo.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnProjektInfo.Image")));
          this.tsBtnProjektInfo.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
          this.tsBtnProjektInfo.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.tsBtnProjektInfo.Name = "tsBtnProjektInfo";
          this.tsBtnProjektInfo.Size = new System.Drawing.Size(28, 33);
          this.tsBtnProjektInfo.Text = "Dane projektowe";
          this.tsBtnProjektInfo.Click += new System.EventHandler(this.tsBtnProjektInfo_Click);
          // 
          // tsBtnSzablon
          // 
          this.tsBtnSzablon.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.tsBtnSzablon.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSzablon.Image")));
          this.tsBtnSzablon.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
          this.tsBtnSzablon.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.tsBtnSzablon.Name = "tsBtnSzablon";
          this.tsBtnSzablon.Size = new System.Drawing.Size(28, 33);
          this.tsBtnSzablon.Text = "Ustawienia początkowe";
          this.tsBtnSzablon.Click += new System.EventHandler(this.tsBtnSzablon_Click);
          // 
          // KonfigWydrukuToolStripButton
          // 
          this.KonfigWydrukuToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.KonfigWydrukuToolStripButton.Enabled = false;
          this.KonfigWydrukuToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("KonfigWydrukuToolStripButton.Image")));
          this.KonfigWydrukuToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
          this.KonfigWydrukuToolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
          this.KonfigWydrukuToolStripButton.Name = "KonfigWydrukuToolStripButton";
          this.KonfigWydrukuToolStripButton.Size = new System.Drawing.Size(28, 33);
          this.KonfigWydrukuToolStripButton.Text = "Wydruk";
          this.KonfigWydrukuToolStripButton.Click += new System.EventHandler(this.tsBtnPodgladWydruku_Click);
          // 
          // toolStripSeparator7
          // 
          this.toolStripSeparator7.Name = "toolStripSeparator7";
          this.toolStripSeparator7.Size = new System.Drawing.Size(6, 36);
          // 
          // Typ_I_ToolStripButton
          // 
          this.Typ_I_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.Typ_I_ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Typ_I_ToolStripButton.Image")));
          this.Typ_I_ToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
          this.Typ_I_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.Typ_I_ToolStripButton.Name = "Typ_I_ToolStripButton";
          this.Typ_I_ToolStripButton.Padding = new System.Windows.Forms.Padding(2);
          this.Typ_I_ToolStripButton.Size = new System.Drawing.Size(32, 33);
          this.Typ_I_ToolStripButton.Text = "Nowe schody I";
          this.Typ_I_ToolStripButton.Click += new System.EventHandler(this.tsBtnTyp_Click);
          // 
          // Typ_L_ToolStripButton
          // 
          this.Typ_L_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.Typ_L_ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Typ_L_ToolStripButton.Image")));
          this.Typ_L_ToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
          this.Typ_L_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.Typ_L_ToolStripButton.Name = "Typ_L_ToolStripButton";
          this.Typ_L_ToolStripButton.Padding = new System.Windows.Forms.Padding(2);
          this.Typ_L_ToolStripButton.Size = new System.Drawing.Size(32, 33);
          this.Typ_L_ToolStripButton.Text = "Nowe schody L";
          this.Typ_L_ToolStripButton.Click += new System.EventHandler(this.tsBtnTyp_Click);
          // 
          // Typ_U_ToolStripButton
          // 
          this.Typ_U_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.Typ_U_ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Typ_U_ToolStripButton.Image")));
          this.Typ_U_ToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
          this.Typ_U_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.Typ_U_ToolStripButton.Name = "Typ_U_ToolStripButton";
          this.Typ_U_ToolStripButton.Padding = new System.Windows.Forms.Padding(2);
          this.Typ_U_ToolStripButton.Size = new System.Drawing.Size(32, 33);
          this.Typ_U_ToolStripButton.Text = "Nowe schody U";
          this.Typ_U_ToolStripButton.Click += new System.EventHandler(this.tsBtnTyp_Click);
          // 
          // Typ_C_ToolStripButton
          // 
          this.Typ_C_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.Typ_C_ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Typ_C_ToolStripButton.Image")));
          this.Typ_C_ToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
          this.Typ_C_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.Typ_C_ToolStripButton.Name = "Typ_C_ToolStripButton";
          this.Typ_C_ToolStripButton.Padding = new System.Windows.Forms.Padding(2);
          this.Typ_C_ToolStripButton.Size = new System.Drawing.Size(32, 33);
          this.Typ_C_ToolStripButton.Text = "Nowe schody C";
          this.Typ_C_ToolStripButton.Click += new System.EventHandler(this.tsBtnTyp_Click);
          // 
          // Typ_O_ToolStripButton
          // 
          this.Typ_O_ToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.Typ_O_ToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("Typ_O_ToolStripButton.Image")));
          this.Typ_O_ToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
          this.Typ_O_ToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.Typ_O_ToolStripButton.Name = "Typ_O_ToolStripButton";
          this.Typ_O_ToolStripButton.Padding = new System.Windows.Forms.Padding(2);
          this.Typ_O_ToolStripButton.Size = new System.Drawing.Size(32, 33);
          this.Typ_O_ToolStripButton.Text = "Nowe schody O";
          this.Typ_O_ToolStripButton.Click += new System.EventHandler(this.tsBtnTyp_Click);
          // 
          // toolStripSeparator3
          // 
          this.toolStripSeparator3.Name = "toolStripSeparator3";
          this.toolStripSeparator3.Size = new System.Drawing.Size(6, 36);
          // 
          // UstawieniaStronyEkranuToolStripButton
          // 
          this.UstawieniaStronyEkranuToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.UstawieniaStronyEkranuToolStripButton.Enabled = false;
          this.UstawieniaStronyEkranuToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("UstawieniaStronyEkranuToolStripButton.Image")));
          this.UstawieniaStronyEkranuToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
          this.UstawieniaStronyEkranuToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.UstawieniaStronyEkranuToolStripButton.Name = "UstawieniaStronyEkranuToolStripButton";
          this.UstawieniaStronyEkranuToolStripButton.Size = new System.Drawing.Size(23, 33);
          this.UstawieniaStronyEkranuToolStripButton.Text = "toolStripButton1";
          this.UstawieniaStronyEkranuToolStripButton.Visible = false;
          this.UstawieniaStronyEkranuToolStripButton.Click += new System.EventHandler(this.tsBtnUstawStrony_Click);
          // 
          // PodgladStronyEkranutoolStripButton1
          // 
          this.PodgladStronyEkranutoolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.PodgladStronyEkranutoolStripButton1.Enabled = false;
          this.PodgladStronyEkranutoolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("PodgladStronyEkranutoolStripButton1.Image")));
          this.PodgladStronyEkranutoolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
          this.PodgladStronyEkranutoolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.PodgladStronyEkranutoolStripButton1.Name = "PodgladStronyEkranutoolStripButton1";
          this.PodgladStronyEkranutoolStripButton1.Size = new System.Drawing.Size(23, 33);
          this.PodgladStronyEkranutoolStripButton1.Text = "toolStripButton1";
          this.PodgladStronyEkranutoolStripButton1.Visible = false;
          this.PodgladStronyEkranutoolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
          // 
          // DrukujEkranToolStripButton
          // 
          this.DrukujEkranToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.DrukujEkranToolStripButton.Enabled = false;
          this.DrukujEkranToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("DrukujEkranToolStripButton.Image")));
          this.DrukujEkranToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
          this.DrukujEkranToolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.DrukujEkranToolStripButton.Name = "DrukujEkranToolStripButton";
          this.DrukujEkranToolStripButton.Size = new System.Drawing.Size(23, 33);
          this.DrukujEkranToolStripButton.Text = "toolStripButton1";
          this.DrukujEkranToolStripButton.Visible = false;
          this.DrukujEkranToolStripButton.Click += new System.EventHandler(this.tsBtnDrukuj_Click);
          // 
          // tsBtnOtworStrop_Edycja
          // 
          this.tsBtnOtworStrop_Edycja.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.tsBtnOtworStrop_Edycja.Enabled = false;
          this.tsBtnOtworStrop_Edycja.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnOtworStrop_Edycja.Image")));
          this.tsBtnOtworStrop_Edycja.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
          this.tsBtnOtworStrop_Edycja.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.tsBtnOtworStrop_Edycja.Name = "tsBtnOtworStrop_Edycja";
          this.tsBtnOtworStrop_Edycja.Size = new System.Drawing.Size(28, 33);
          this.tsBtnOtworStrop_Edycja.Text = "Edytuj otwór w stropie";
          this.tsBtnOtworStrop_Edycja.Click += new System.EventHandler(this.tsBtnOtworStrop_Edycja_Click);
          // 
          // tsBtnOtworStrop_Pokaz
          // 
          this.tsBtnOtworStrop_Pokaz.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.tsBtnOtworStrop_Pokaz.Enabled = false;
          this.tsBtnOtworStrop_Pokaz.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnOtworStrop_Pokaz.Image")));
          this.tsBtnOtworStrop_Pokaz.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
          this.tsBtnOtworStrop_Pokaz.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.tsBtnOtworStrop_Pokaz.Name = "tsBtnOtworStrop_Pokaz";
          this.tsBtnOtworStrop_Pokaz.Size = new System.Drawing.Size(28, 33);
          this.tsBtnOtworStrop_Pokaz.Text = "Pokaż otwór w stropie";
          this.tsBtnOtworStrop_Pokaz.Click += new System.EventHandler(this.tsBtnOtworStrop_Pokaz_Click);
          // 
          // tsBtnOtworStrop_Dopasuj
          // 
          this.tsBtnOtworStrop_Dopasuj.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.tsBtnOtworStrop_Dopasuj.Enabled = false;
          this.tsBtnOtworStrop_Dopasuj.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnOtworStrop_Dopasuj.Image")));
          this.tsBtnOtworStrop_Dopasuj.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
          this.tsBtnOtworStrop_Dopasuj.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.tsBtnOtworStrop_Dopasuj.Name = "tsBtnOtworStrop_Dopasuj";
          this.tsBtnOtworStrop_Dopasuj.Size = new System.Drawing.Size(28, 33);
          this.tsBtnOtworStrop_Dopasuj.Text = "Dopasuj schody do otworu w stropie";
          this.tsBtnOtworStrop_Dopasuj.Click += new System.EventHandler(this.tsBtnOtworStrop_Dopasuj_Click);
          // 
          // toolStripSeparator_OtworWstropie
          // 
          this.toolStripSeparator_OtworWstropie.Name = "toolStripSeparator_OtworWstropie";
          this.toolStripSeparator_OtworWstropie.Size = new System.Drawing.Size(6, 36);
          // 
          // tsBtnSingleView
          // 
          this.tsBtnSingleView.Checked = true;
          this.tsBtnSingleView.CheckState = System.Windows.Forms.CheckState.Checked;
          this.tsBtnSingleView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.tsBtnSingleView.Enabled = false;
          this.tsBtnSingleView.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnSingleView.Image")));
          this.tsBtnSingleView.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
          this.tsBtnSingleView.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.tsBtnSingleView.Name = "tsBtnSingleView";
          this.tsBtnSingleView.Size = new System.Drawing.Size(28, 33);
          this.tsBtnSingleView.Text = "Widok jednodokumentowy  (podwójne kliknięcie lewym przyciskiem myszy w obrębie tysunku)";
          this.tsBtnSingleView.ToolTipText = "Widok jednodokumentowy  (podwójne kliknięcie lewym przyciskiem myszy w obrębie tysunku)";
          this.tsBtnSingleView.Click += new System.EventHandler(this.tsBtnSingleView_Click);
          // 
          // tsBtnMultiView
          // 
          this.tsBtnMultiView.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.tsBtnMultiView.Enabled = false;
          this.tsBtnMultiView.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnMultiView.Image")));
          this.tsBtnMultiView.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
          this.tsBtnMultiView.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.tsBtnMultiView.Name = "tsBtnMultiView";
          this.tsBtnMultiView.Size = new System.Drawing.Size(28, 33);
          this.tsBtnMultiView.Text = "Widok wielodokumentowy  (podwójne kliknięcie lewym przyciskiem myszy w obrębie tysunku)";
          this.tsBtnMultiView.ToolTipText = "Widok wielodokumentowy  (podwójne kliknięcie lewym przyciskiem myszy w obrębie tysunku)";
          this.tsBtnMultiView.Click += new System.EventHandler(this.tsBtnMultiView_Click);
          // 
          // tsBtnPreview3D
          // 
          this.tsBtnPreview3D.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
          this.tsBtnPreview3D.Enabled = false;
          this.tsBtnPreview3D.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPreview3D.Image")));
          this.tsBtnPreview3D.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.tsBtnPreview3D.Name = "tsBtnPreview3D";
          this.tsBtnPreview3D.Size = new System.Drawing.Size(25, 33);
          this.tsBtnPreview3D.Text = "3D";
          this.tsBtnPreview3D.Visible = false;
          this.tsBtnPreview3D.Click += new System.EventHandler(this.tsBtnPreview3D_Click);
          // 
          // splitterProps
          // 
          this.splitterProps.Dock = System.Windows.Forms.DockStyle.Right;
          this.splitterProps.Location = new System.Drawing.Point(625, 60);
          this.splitterProps.Name = "splitterProps";
          this.splitterProps.Size = new System.Drawing.Size(3, 602);
          this.splitterProps.TabIndex = 3;
          this.splitterProps.TabStop = false;
          // 
          // imgList24x24_bw
          // 
          this.imgList24x24_bw.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList24x24_bw.ImageStream")));
          this.imgList24x24_bw.TransparentColor = System.Drawing.Color.Transparent;
          this.imgList24x24_bw.Images.SetKeyName(0, "");
          this.imgList24x24_bw.Images.SetKeyName(1, "");
          this.imgList24x24_bw.Images.SetKeyName(2, "");
          this.imgList24x24_bw.Images.SetKeyName(3, "");
          this.imgList24x24_bw.Images.SetKeyName(4, "");
          this.imgList24x24_bw.Images.SetKeyName(5, "");
          this.imgList24x24_bw.Images.SetKeyName(6, "");
          // 
          // pageSetupDialog1
          // 
          this.pageSetupDialog1.Document = this.printDocument1;
          this.pageSetupDialog1.EnableMetric = true;
          // 
          // printDocument1
          // 
          this.printDocument1.OriginAtMargins = true;
          this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocument1_PrintPage);
          // 
          // printDialog1
          // 
          this.printDialog1.Document = this.printDocument1;
          // 
          // panProjectExplorer
          // 
          this.panProjectExplorer.Controls.Add(this.listViewDocuments);
          this.panProjectExplorer.Controls.Add(this.label1);
          this.panProjectExplorer.Controls.Add(this.toolStrip1);
          this.panProjectExplorer.Controls.Add(this.lblProjExplorerCaption);
          this.panProjectExplorer.Controls.Add(this.lblHelper1);
          this.panProjectExplorer.Dock = System.Windows.Forms.DockStyle.Left;
          this.panProjectExplorer.Location = new System.Drawing.Point(0, 60);
          this.panProjectExplorer.Name = "panProjectExplorer";
          this.panProjectExplorer.Size = new System.Drawing.Size(96, 602);
          this.panProjectExplorer.TabIndex = 5;
          // 
          // listViewDocuments
          // 
          this.listViewDocuments.BackColor = System.Drawing.SystemColors.Control;
          this.listViewDocuments.BorderStyle = System.Windows.Forms.BorderStyle.None;
          this.listViewDocuments.ContextMenuStrip = this.ProjExplContextMenuStrip1;
          this.listViewDocuments.Dock = System.Windows.Forms.DockStyle.Fill;
          this.listViewDocuments.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
          this.listViewDocuments.HideSelection = false;
          this.listViewDocuments.LabelEdit = true;
          this.listViewDocuments.LargeImageList = this.imageListDocuments2;
          this.listViewDocuments.Location = new System.Drawing.Point(0, 62);
          this.listViewDocuments.MultiSelect = false;
          this.listViewDocuments.Name = "listViewDocuments";
          this.listViewDocuments.ShowGroups = false;
          this.listViewDocuments.Size = new System.Drawing.Size(96, 540);
          this.listViewDocuments.TabIndex = 3;
          this.listViewDocuments.UseCompatibleStateImageBehavior = false;
          this.listViewDocuments.AfterLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewDocuments_AfterLabelEdit);
          this.listViewDocuments.BeforeLabelEdit += new System.Windows.Forms.LabelEditEventHandler(this.listViewDocuments_BeforeLabelEdit);
          this.listViewDocuments.Click += new System.EventHandler(this.listViewDocuments_Click);
          // 
          // ProjExplContextMenuStrip1
          // 
          this.ProjExplContextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this.kopiujToolStripMenuItem,
          this.wklejToolStripMenuItem,
          this.usunToolStripMenuItem2,
          this.importujToolStripMenuItem,
          this.eksportujToolStripMenuItem1});
          this.ProjExplContextMenuStrip1.Name = "ProjExplContextMenuStrip1";
          this.ProjExplContextMenuStrip1.Size = new System.Drawing.Size(174, 114);
          // 
          // kopiujToolStripMenuItem
          // 
          this.kopiujToolStripMenuItem.Enabled = false;
          this.kopiujToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("kopiujToolStripMenuItem.Image")));
          this.kopiujToolStripMenuItem.Name = "kopiujToolStripMenuItem";
          this.kopiujToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
          this.kopiujToolStripMenuItem.Text = "Kopiuj";
          this.kopiujToolStripMenuItem.Click += new System.EventHandler(this.kopiujToolStripMenuItem_Click);
          // 
          // wklejToolStripMenuItem
          // 
          this.wklejToolStripMenuItem.Enabled = false;
          this.wklejToolStripMenuItem.Image = ((System.Drawing.Image)(resources.GetObject("wklejToolStripMenuItem.Image")));
          this.wklejToolStripMenuItem.Name = "wklejToolStripMenuItem";
          this.wklejToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
          this.wklejToolStripMenuItem.Text = "Wklej";
          this.wklejToolStripMenuItem.Click += new System.EventHandler(this.wklejToolStripMenuItem_Click);
          // 
          // usunToolStripMenuItem2
          // 
          this.usunToolStripMenuItem2.Enabled = false;
          this.usunToolStripMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("usunToolStripMenuItem2.Image")));
          this.usunToolStripMenuItem2.Name = "usunToolStripMenuItem2";
          this.usunToolStripMenuItem2.Size = new System.Drawing.Size(173, 22);
          this.usunToolStripMenuItem2.Text = "Usuń";
          this.usunToolStripMenuItem2.Click += new System.EventHandler(this.usunToolStripMenuItem2_Click);
          // 
          // importujToolStripMenuItem
          // 
          this.importujToolStripMenuItem.Name = "importujToolStripMenuItem";
          this.importujToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
          this.importujToolStripMenuItem.Text = "Importuj schody..";
          this.importujToolStripMenuItem.Click += new System.EventHandler(this.importujToolStripMenuItem_Click_1);
          // 
          // eksportujToolStripMenuItem1
          // 
          this.eksportujToolStripMenuItem1.Enabled = false;
          this.eksportujToolStripMenuItem1.Name = "eksportujToolStripMenuItem1";
          this.eksportujToolStripMenuItem1.Size = new System.Drawing.Size(173, 22);
          this.eksportujToolStripMenuItem1.Text = "Eksportuj schody...";
          this.eksportujToolStripMenuItem1.Click += new System.EventHandler(this.eksportujToolStripMenuItem1_Click);
          // 
          // imageListDocuments2
          // 
          this.imageListDocuments2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListDocuments2.ImageStream")));
          this.imageListDocuments2.TransparentColor = System.Drawing.Color.Transparent;
          this.imageListDocuments2.Images.SetKeyName(0, "typ_I.png");
          this.imageListDocuments2.Images.SetKeyName(1, "typ_L.png");
          this.imageListDocuments2.Images.SetKeyName(2, "typ_U.png");
          this.imageListDocuments2.Images.SetKeyName(3, "typ_C.png");
          this.imageListDocuments2.Images.SetKeyName(4, "typ_O.png");
          // 
          // label1
          // 
          this.label1.Dock = System.Windows.Forms.DockStyle.Top;
          this.label1.Location = new System.Drawing.Point(0, 49);
          this.label1.Name = "label1";
          this.label1.Size = new System.Drawing.Size(96, 13);
          this.label1.TabIndex = 8;
          // 
          // toolStrip1
          // 
          this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
          this.tsBtnCopy,
          this.tsBtnPaste,
          this.tsBtnDelete});
          this.toolStrip1.Location = new System.Drawing.Point(0, 24);
          this.toolStrip1.Name = "toolStrip1";
          this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
          this.toolStrip1.Size = new System.Drawing.Size(96, 25);
          this.toolStrip1.TabIndex = 2;
          this.toolStrip1.Text = "toolStrip1";
          // 
          // tsBtnCopy
          // 
          this.tsBtnCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.tsBtnCopy.Enabled = false;
          this.tsBtnCopy.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnCopy.Image")));
          this.tsBtnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.tsBtnCopy.Name = "tsBtnCopy";
          this.tsBtnCopy.Size = new System.Drawing.Size(23, 22);
          this.tsBtnCopy.Text = "Kopiuj";
          this.tsBtnCopy.Click += new System.EventHandler(this.tsBtnCopy_Click);
          // 
          // tsBtnPaste
          // 
          this.tsBtnPaste.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.tsBtnPaste.Enabled = false;
          this.tsBtnPaste.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnPaste.Image")));
          this.tsBtnPaste.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.tsBtnPaste.Name = "tsBtnPaste";
          this.tsBtnPaste.Size = new System.Drawing.Size(23, 22);
          this.tsBtnPaste.Text = "Wklej";
          this.tsBtnPaste.Click += new System.EventHandler(this.tsBtnPaste_Click);
          // 
          // tsBtnDelete
          // 
          this.tsBtnDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
          this.tsBtnDelete.Enabled = false;
          this.tsBtnDelete.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnDelete.Image")));
          this.tsBtnDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
          this.tsBtnDelete.Name = "tsBtnDelete";
          this.tsBtnDelete.Size = new System.Drawing.Size(23, 22);
          this.tsBtnDelete.Text = "Usuń";
          this.tsBtnDelete.Click += new System.EventHandler(this.tsBtnDelete_Click);
          // 
          // lblProjExplorerCaption
          // 
          this.lblProjExplorerCaption.BackColor = System.Drawing.SystemColors.GradientActiveCaption;
          this.lblProjExplorerCaption.Dock = System.Windows.Forms.DockStyle.Top;
          this.lblProjExplorerCaption.Location = new System.Drawing.Point(0, 1);
          this.lblProjExplorerCaption.Name = "lblProjExplorerCaption";
          this.lblProjExplorerCaption.Size = new System.Drawing.Size(96, 23);
          this.lblProjExplorerCaption.TabIndex = 4;
          this.lblProjExplorerCaption.Text = " Eksplorator";
          this.lblProjExplorerCaption.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
          // 
          // lblHelper1
          // 
          this.lblHelper1.Dock = System.Windows.Forms.DockStyle.Top;
          this.lblHelper1.Location = new System.Drawing.Point(0, 0);
          this.lblHelper1.Name = "lblHelper1";
          this.lblHelper1.Size = new System.Drawing.Size(96, 1);
          this.lblHelper1.TabIndex = 7;
          // 
          // imgListDocuments
          // 
          this.imgListDocuments.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgListDocuments.ImageStream")));
          this.imgListDocuments.TransparentColor = System.Drawing.Color.Transparent;
          this.imgListDocuments.Images.SetKeyName(0, "typ_I.PNG");
          this.imgListDocuments.Images.SetKeyName(1, "typ_L.PNG");
          this.imgListDocuments.Images.SetKeyName(2, "typ_U.PNG");
          this.imgListDocuments.Images.SetKeyName(3, "typ_C.PNG");
          this.imgListDocuments.Images.SetKeyName(4, "typ_O.PNG");
          // 
          // printPreviewDialog1
          // 
          this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
          this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
          this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
          this.printPreviewDialog1.Document = this.printDocument1;
          this.printPreviewDialog1.Enabled = true;
          this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
          this.printPreviewDialog1.Name = "printPreviewDialog1";
          this.printPreviewDialog1.Visible = false;
          // 
          // saveFileDialog1
          // 
          this.saveFileDialog1.Title = "Zapisz";
          // 
          // imageListViewMode
          // 
          this.imageListViewMode.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListViewMode.ImageStream")));
          this.imageListViewMode.TransparentColor = System.Drawing.Color.Transparent;
          this.imageListViewMode.Images.SetKeyName(0, "SingleView4.png");
          this.imageListViewMode.Images.SetKeyName(1, "MultiView3.png");
          this.imageListViewMode.Images.SetKeyName(2, "application.png");
          this.imageListViewMode.Images.SetKeyName(3, "application_double.png");
          this.imageListViewMode.Images.SetKeyName(4, "MultiView_Go.png");
          // 
          // licencjaToolStripMenuItem
          // 
          this.licencjaToolStripMenuItem.Name = "licencjaToolStripMenuItem";
          this.licencjaToolStripMenuItem.Size = new System.Drawing.Size(179, 22);
          this.licencjaToolStripMenuItem.Text = "Licencja...";
          this.licencjaToolStripMenuItem.Click += new System.EventHandler(this.licencjaToolStripMenuItem_Click);
          // 
          // frmMain
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(944, 684);
          this.Controls.Add(this.panProjectExplorer);
          this.Controls.Add(this.splitterProps);
          this.Controls.Add(this.panProps);
          this.Controls.Add(this.MainToolStrip);
          this.Controls.Add(this.statusStrip1);
          this.Controls.Add(this.MainMenuStrip);
          this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
          this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
          this.IsMdiContainer = true;
          this.Name = "frmMain";
          this.Text = "RALDERIO Schody";
          this.Load += new System.EventHandler(this.frmMain_Load);
          this.Shown += new System.EventHandler(this.frmMain_Shown);
          this.MdiChildActivate += new System.EventHandler(this.frmMain_MdiChildActivate);
          this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
          this.MainMenuStrip.ResumeLayout(false);
          this.MainMenuStrip.PerformLayout();
          this.statusStrip1.ResumeLayout(false);
          this.statusStrip1.PerformLayout();
          this.MainToolStrip.ResumeLayout(false);
          this.MainToolStrip.PerformLayout();
          this.panProjectExplorer.ResumeLayout(false);
          this.panProjectExplorer.PerformLayout();
          this.ProjExplContextMenuStrip1.ResumeLayout(false);
          this.toolStrip1.ResumeLayout(false);
          this.toolStrip1.PerformLayout();
          this.ResumeLayout(false);
          this.PerformLayout();

      }

      /// <summary>
      /// This field hides Form.MainMenuStrip, which is why the constructor also assigns it to the
      /// base property.
      /// </summary>
      private System.Windows.Forms.MenuStrip MainMenuStrip;
      private System.Windows.Forms.StatusStrip statusStrip1;
      private System.Windows.Forms.ToolStrip MainToolStrip;
      private System.Windows.Forms.Panel panProps;
      private System.Windows.Forms.ToolStripMenuItem plikToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem widokToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem oknoToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem pomocToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem tsmi_New;
      private System.Windows.Forms.ToolStripMenuItem tsmi_Type_I;
      private System.Windows.Forms.ToolStripMenuItem tsmi_Type_L;
      private System.Windows.Forms.ToolStripMenuItem tsmi_Type_U;
      private System.Windows.Forms.ToolStripMenuItem tsmi_Type_C;
      private System.Windows.Forms.ToolStripMenuItem tsmi_Type_O;
      private System.Windows.Forms.Splitter splitterProps;
      private System.Windows.Forms.ToolStripButton Typ_I_ToolStripButton;
      private System.Windows.Forms.ToolStripButton Typ_L_ToolStripButton;
      private System.Windows.Forms.ToolStripButton Typ_U_ToolStripButton;
      private System.Windows.Forms.ToolStripButton Typ_C_ToolStripButton;
      private System.Windows.Forms.ToolStripButton Typ_O_ToolStripButton;
      internal System.Windows.Forms.ImageList imgList24x24_bw;
      private System.Windows.Forms.ToolStripMenuItem otwórzToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem zapiszToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem zapiszJakoToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem zakończToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem pomoc2ToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem oProgramieToolStripMenuItem;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
      private System.Windows.Forms.ToolStripMenuItem ustawieniaStronyToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem podgladWydrukuToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem drukujToolStripMenuItem;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
      private System.Windows.Forms.ToolStripButton tsBtnOtworzProjekt;
      private System.Windows.Forms.ToolStripButton tsBtnZapiszProjekt;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
      private System.Windows.Forms.ToolStripButton UstawieniaStronyEkranuToolStripButton;
      private System.Windows.Forms.ToolStripButton KonfigWydrukuToolStripButton;
      private System.Windows.Forms.ToolStripButton DrukujEkranToolStripButton;
      private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
      private System.Drawing.Printing.PrintDocument printDocument1;
      private System.Windows.Forms.PrintDialog printDialog1;
      private System.Windows.Forms.Panel panProjectExplorer;
      private System.Windows.Forms.ToolStrip toolStrip1;
      /// <summary>
      /// Its items run parallel to myStairProject.Docs and are matched by text against window
      /// captions and document names.
      /// </summary>
      public System.Windows.Forms.ListView listViewDocuments;
      private System.Windows.Forms.ImageList imgListDocuments;
      private System.Windows.Forms.ContextMenuStrip ProjExplContextMenuStrip1;
      private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
      private System.Windows.Forms.ToolStripButton PodgladStronyEkranutoolStripButton1;
      private System.Windows.Forms.ToolStripButton tsBtnOtworStrop_Edycja;
      private System.Windows.Forms.ToolStripButton tsBtnOtworStrop_Pokaz;
      private System.Windows.Forms.ToolStripButton tsBtnOtworStrop_Dopasuj;
      private System.Windows.Forms.SaveFileDialog saveFileDialog1;
      private System.Windows.Forms.OpenFileDialog openFileDialog1;
      private System.Windows.Forms.ToolStripButton tsBtnZamknijProjekt;
      private System.Windows.Forms.ToolStripButton tsBtnProjektInfo;
      private System.Windows.Forms.ToolStripButton tsBtnCopy;
      private System.Windows.Forms.ToolStripButton tsBtnPaste;
      private System.Windows.Forms.Label lblProjExplorerCaption;
      private System.Windows.Forms.ToolStripButton tsBtnDelete;
      private System.Windows.Forms.ToolStripMenuItem eksportujToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem imporujToolStripMenuItem;
      private System.Windows.Forms.ToolStripButton tsBtnSzablon;
      private System.Windows.Forms.ToolStripMenuItem usunToolStripMenuItem2;
      private System.Windows.Forms.ToolStripMenuItem kopiujToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem wklejToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem importujToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem eksportujToolStripMenuItem1;
      private System.Windows.Forms.ToolStripMenuItem kopiujMenu;
      private System.Windows.Forms.ToolStripMenuItem wklejMenu;
      private System.Windows.Forms.ToolStripMenuItem usunMenu;
      private System.Windows.Forms.ToolStripMenuItem edytujOtworMenu;
      private System.Windows.Forms.ToolStripMenuItem pokazOtworMenu;
      private System.Windows.Forms.ToolStripMenuItem dopasujDoOtworuMenu;
      private System.Windows.Forms.ToolStripMenuItem ustawieniaPoczMenu;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
      private System.Windows.Forms.ToolStripMenuItem daneProjektoweMenu;
      private System.Windows.Forms.ToolStripStatusLabel slblNazwaProjektu;
      private System.Windows.Forms.ToolStripStatusLabel slblNazwaProjektu_Value;
      private System.Windows.Forms.ToolStripStatusLabel slblNrProjektu;
      private System.Windows.Forms.ToolStripStatusLabel slblNrProjektu_Value;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
      private System.Windows.Forms.ToolStripMenuItem ostatnioOtwartePlikiToolStripMenuItem;
      private System.Windows.Forms.ToolStripButton tsBtnSingleView;
      private System.Windows.Forms.ToolStripButton tsBtnMultiView;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator_OtworWstropie;
      private System.Windows.Forms.Label lblHelper1;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.ToolStripMenuItem widokPojedyńczegoDokumentuToolStripMenuItem;
      private System.Windows.Forms.ToolStripMenuItem widokWieluDokumentówToolStripMenuItem;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator9;
      private System.Windows.Forms.ToolStripMenuItem opcjeToolStripMenuItem;
      /// <summary>
      /// Icon order I, L, U, C, O matches the indexImage values chosen for each stair type.
      /// </summary>
      private System.Windows.Forms.ImageList imageListDocuments2;
      /// <summary>
      /// Public, because image 0 is also put on wPreviewMax's own view-mode button.
      /// </summary>
      public System.Windows.Forms.ImageList imageListViewMode;
      private System.Windows.Forms.ToolStripButton tsBtnPreview3D;
      private System.Windows.Forms.ToolStripMenuItem licencjaToolStripMenuItem;

      #endregion
    }

}
