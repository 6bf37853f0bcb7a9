/*
 * Runs a print-preview window for the printouts held in a Schody2D object. Its UstawieniaWydruku
 * keeps a list of cWydruk entries and a SelIndex, and nearly every handler reads or writes the
 * entry at that index. Picking an entry in cboTypWydruku runs LoadPrintSetup, which puts that
 * entry's PrintDocument into the preview and fills trvPrintItems, and then DoPage, which sets
 * every option control from the entry and invalidates the preview. An option change writes back
 * into the entry, works out how many rows and columns of sheets each oversized drawing needs,
 * rebuilds the tree and the filtered print lists on the Schody2D object, and refreshes the
 * preview. The document's print events count the pages that toolbar navigation clamps to, and
 * window bounds, layout and zoom go to application settings on closing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using GarbeLor;

namespace RaldeRio.SP_PrintPreviewDialog
{
/// <summary>
/// The form must get its Schody2D in the constructor. Its Document is not set there: it is set
/// during Load, when selecting the first printout type runs LoadPrintSetup, so anything that reads
/// _PrintDocument before Load has run finds it null.
/// </summary>
public class SP_PrintPreviewDialog : System.Windows.Forms.Form
{
	/// <summary>
	/// Holds the shared drawing and print data. Handlers dereference it with no null checks, so it
	/// must not be null by the time Load runs.
	/// </summary>
	private Schody2D _Data;

	private PrintDocument _PrintDocument;

	private PageSetupDialog _PageSetupDialog;

	private PrintDialog _PrintDialog;

	/// <summary>
	/// Native PrintDlg from the Windows common dialog library. The cPRINTDLG object is marshalled
	/// in and back out, so the device handles the dialog chooses can be read from it after the
	/// call.
	/// </summary>
	[DllImport("comdlg32.dll", CharSet = CharSet.Auto)]
	static extern bool PrintDlg([In(), Out()] cPRINTDLG lppd);

	/// <summary>
	/// Number of pages the preview grid shows at once (1, 2, 3, 4, 6 or 8), set by
	/// tsCboPagesLayout_SelectedIndexChanged. Next and previous move StartPage by this many pages.
	/// </summary>
	private int _VisiblePages;

	/// <summary>
	/// Pages produced by the most recent preview run, counted by PrintDoc_PrintPage. It stays zero
	/// until the preview has generated pages, and the navigation clamps use it.
	/// </summary>
	private int _TotalPages;

	/// <summary>
	/// Value for cPRINTDLG.Flags that makes PrintDlg open the print-setup dialog instead of the
	/// print dialog.
	/// </summary>
	private const int PD_PRINTSETUP = 0x40;

	#region PROPERTIES


	public Schody2D Data
	{
		get
		{
			return _Data;
		}
		set
		{
			_Data = value;
		}
	}

	/// <summary>
	/// Swapping documents goes through this setter so that the three page-counting handlers always
	/// sit on exactly the document being shown.
	/// </summary>
	public PrintDocument Document
	{
		get
		{
			return _PrintDocument;
		}
		set
		{
			// Detach from the outgoing document first. It still belongs to another cWydruk entry
			// and could otherwise keep changing this form's page count.
			RemovePrintDocumentHandlers(_PrintDocument);
			_PrintDocument = value;
			AddPrintDocumentHandlers(_PrintDocument);
			// Mono's preview leaves its controller on the document (Windows puts the old one back), so a reopened preview printed into the closed window's pages.
			_PrintDocument.PrintController = new StandardPrintController();
			// Giving the document to the preview control makes the control generate pages from it,
			// which raises the BeginPrint, PrintPage and EndPrint events hooked above.
			PrintPreviewControl1.Document = _PrintDocument;
		}
	}

	/// <summary>
	/// Created on first use and then reused. tsPageSettings_Click points it at the current document
	/// each time before showing it.
	/// </summary>
	public PageSetupDialog PageSetupDialog
	{
		get
		{
			if (_PageSetupDialog == null)
			{
				_PageSetupDialog = new PageSetupDialog();
			}
			return _PageSetupDialog;
		}
		set
		{
			_PageSetupDialog = value;
		}
	}

	public PrintDialog PrintDialog
	{
		get
		{
			if (_PrintDialog == null)
			{
				_PrintDialog = new PrintDialog();
			}
			return _PrintDialog;
		}
		set
		{
			_PrintDialog = value;
		}
	}

	/// <summary>
	/// Gives callers the embedded preview control itself, not a copy.
	/// </summary>
	public PrintPreviewControl PrintPreviewControl
	{
		get
		{
			return PrintPreviewControl1;
		}
	}

	public bool UseAntiAlias
	{
		get
		{
			return PrintPreviewControl1.UseAntiAlias;
		}
		set
		{
			PrintPreviewControl1.UseAntiAlias = false;
		}
	}
	#endregion

	#region UI defintions
	internal virtual System.Windows.Forms.ToolStrip ToolStrip1 {
		get { return this._ToolStrip1; }
		set { this._ToolStrip1 = value; }
	}
	private System.Windows.Forms.ToolStrip _ToolStrip1;
	/// <summary>
	/// Each control is exposed through a property whose setter unhooks its handlers from the
	/// previous control and hooks them to the new one. The assignments in InitializeComponent are
	/// therefore what wire these events, and replacing a control later carries its handlers over.
	/// </summary>
	internal virtual System.Windows.Forms.ToolStripButton tsBtnPrint {
		get { return this._tsBtnPrint; }
		set {
			EventHandler eventHandler = this.tsBtnPrint_Click;
			if (this._tsBtnPrint != null) {
				this._tsBtnPrint.Click -= eventHandler;
			}
			this._tsBtnPrint = value;
			if (this._tsBtnPrint != null) {
				this._tsBtnPrint.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.ToolStripButton _tsBtnPrint;
	internal virtual System.Windows.Forms.ToolStripButton tsPageSettings {
		get { return this._tsPageSettings; }
		set {
			EventHandler eventHandler = this.tsPageSettings_Click;
			if (this._tsPageSettings != null) {
				this._tsPageSettings.Click -= eventHandler;
			}
			this._tsPageSettings = value;
			if (this._tsPageSettings != null) {
				this._tsPageSettings.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.ToolStripButton _tsPageSettings;
	internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator1 {
		get { return this._ToolStripSeparator1; }
		set { this._ToolStripSeparator1 = value; }
	}
	private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator1;
	internal virtual System.Windows.Forms.ToolStripComboBox tsCboPagesLayout {
		get { return this._tsCboPagesLayout; }
		set {
			EventHandler eventHandler = this.tsCboPagesLayout_SelectedIndexChanged;
			if (this._tsCboPagesLayout != null) {
				this._tsCboPagesLayout.SelectedIndexChanged -= eventHandler;
			}
			this._tsCboPagesLayout = value;
			if (this._tsCboPagesLayout != null) {
				this._tsCboPagesLayout.SelectedIndexChanged += eventHandler;
			}
		}
	}
	private System.Windows.Forms.ToolStripComboBox _tsCboPagesLayout;
	internal virtual System.Windows.Forms.PrintPreviewControl PrintPreviewControl1 {
		get { return this._PrintPreviewControl1; }
		set { this._PrintPreviewControl1 = value; }
	}
	private System.Windows.Forms.PrintPreviewControl _PrintPreviewControl1;
	internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator2 {
		get { return this._ToolStripSeparator2; }
		set { this._ToolStripSeparator2 = value; }
	}
	private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator2;
	internal virtual System.Windows.Forms.ToolStripButton tsBtnFitToPage {
		get { return this._tsBtnFitToPage; }
		set {
			EventHandler eventHandler = this.tsBtnFitToPage_Click;
			if (this._tsBtnFitToPage != null) {
				this._tsBtnFitToPage.Click -= eventHandler;
			}
			this._tsBtnFitToPage = value;
			if (this._tsBtnFitToPage != null) {
				this._tsBtnFitToPage.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.ToolStripButton _tsBtnFitToPage;
	internal virtual System.Windows.Forms.ToolStripComboBox tsCboZoom {
		get { return this._tsCboZoom; }
		set {
			// Four handlers on the zoom box. Enter turns auto zoom off, and Leave, Return and a
			// list selection all apply the typed or chosen value through tsCboZoom_Leave.
			KeyEventHandler keyEventHandler = this.tsCboZoom_KeyDown;
			EventHandler eventHandler = this.tsCboZoom_SelectedIndexChanged;
			EventHandler eventHandler2 = this.tsCboZoom_Enter;
			EventHandler eventHandler3 = this.tsCboZoom_Leave;
			if (this._tsCboZoom != null) {
				this._tsCboZoom.KeyDown -= keyEventHandler;
				this._tsCboZoom.SelectedIndexChanged -= eventHandler;
				this._tsCboZoom.Enter -= eventHandler2;
				this._tsCboZoom.Leave -= eventHandler3;
			}
			this._tsCboZoom = value;
			if (this._tsCboZoom != null) {
				this._tsCboZoom.KeyDown += keyEventHandler;
				this._tsCboZoom.SelectedIndexChanged += eventHandler;
				this._tsCboZoom.Enter += eventHandler2;
				this._tsCboZoom.Leave += eventHandler3;
			}
		}
	}
	private System.Windows.Forms.ToolStripComboBox _tsCboZoom;
	internal virtual System.Windows.Forms.ToolStripButton tsBtnZoomIn {
		get { return this._tsBtnZoomIn; }
		set {
			EventHandler eventHandler = this.tsBtnZoomIn_Click;
			if (this._tsBtnZoomIn != null) {
				this._tsBtnZoomIn.Click -= eventHandler;
			}
			this._tsBtnZoomIn = value;
			if (this._tsBtnZoomIn != null) {
				this._tsBtnZoomIn.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.ToolStripButton _tsBtnZoomIn;
	internal virtual System.Windows.Forms.ToolStripButton tsBtnZoomOut {
		get { return this._tsBtnZoomOut; }
		set {
			EventHandler eventHandler = this.tsBtnZoomOut_Click;
			if (this._tsBtnZoomOut != null) {
				this._tsBtnZoomOut.Click -= eventHandler;
			}
			this._tsBtnZoomOut = value;
			if (this._tsBtnZoomOut != null) {
				this._tsBtnZoomOut.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.ToolStripButton _tsBtnZoomOut;
	internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator3 {
		get { return this._ToolStripSeparator3; }
		set { this._ToolStripSeparator3 = value; }
	}
	private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator3;
	internal virtual System.Windows.Forms.ToolStripTextBox tsTxtCurrentPage {
		get { return this._tsTxtCurrentPage; }
		set {
			KeyEventHandler keyEventHandler = this.tsTxtCurrentPage_KeyDown;
			EventHandler eventHandler = this.tsTxtCurrentPage_Leave;
			if (this._tsTxtCurrentPage != null) {
				this._tsTxtCurrentPage.KeyDown -= keyEventHandler;
				this._tsTxtCurrentPage.Leave -= eventHandler;
			}
			this._tsTxtCurrentPage = value;
			if (this._tsTxtCurrentPage != null) {
				this._tsTxtCurrentPage.KeyDown += keyEventHandler;
				this._tsTxtCurrentPage.Leave += eventHandler;
			}
		}
	}
	private System.Windows.Forms.ToolStripTextBox _tsTxtCurrentPage;
	internal virtual System.Windows.Forms.ToolStripLabel tsLabelTotalPages {
		get { return this._tsLabelTotalPages; }
		set { this._tsLabelTotalPages = value; }
	}
	private System.Windows.Forms.ToolStripLabel _tsLabelTotalPages;
	internal virtual System.Windows.Forms.ToolStripButton tsBtnPrevPage {
		get { return this._tsBtnPrevPage; }
		set {
			// The first, previous, next and last buttons all share tsNavigatePage_Click, which
			// tells them apart by comparing the sender.
			EventHandler eventHandler = this.tsNavigatePage_Click;
			if (this._tsBtnPrevPage != null) {
				this._tsBtnPrevPage.Click -= eventHandler;
			}
			this._tsBtnPrevPage = value;
			if (this._tsBtnPrevPage != null) {
				this._tsBtnPrevPage.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.ToolStripButton _tsBtnPrevPage;
	internal virtual System.Windows.Forms.ToolStripButton tsBtnNextPage {
		get { return this._tsBtnNextPage; }
		set {
			EventHandler eventHandler = this.tsNavigatePage_Click;
			if (this._tsBtnNextPage != null) {
				this._tsBtnNextPage.Click -= eventHandler;
			}
			this._tsBtnNextPage = value;
			if (this._tsBtnNextPage != null) {
				this._tsBtnNextPage.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.ToolStripButton _tsBtnNextPage;
	internal virtual System.Windows.Forms.ToolStripSeparator ToolStripSeparator4 {
		get { return this._ToolStripSeparator4; }
		set { this._ToolStripSeparator4 = value; }
	}
	private System.Windows.Forms.ToolStripSeparator _ToolStripSeparator4;
	internal virtual System.Windows.Forms.ToolStripButton tsBtnClose {
		get { return this._tsBtnClose; }
		set {
			EventHandler eventHandler = this.tsBtnClose_Click;
			if (this._tsBtnClose != null) {
				this._tsBtnClose.Click -= eventHandler;
			}
			this._tsBtnClose = value;
			if (this._tsBtnClose != null) {
				this._tsBtnClose.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.ToolStripButton _tsBtnClose;
	internal virtual System.Windows.Forms.ToolStripButton tsBtnFirstPage {
		get { return this._tsBtnFirstPage; }
		set {
			EventHandler eventHandler = this.tsNavigatePage_Click;
			if (this._tsBtnFirstPage != null) {
				this._tsBtnFirstPage.Click -= eventHandler;
			}
			this._tsBtnFirstPage = value;
			if (this._tsBtnFirstPage != null) {
				this._tsBtnFirstPage.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.ToolStripButton _tsBtnFirstPage;
	internal virtual System.Windows.Forms.ToolStripButton tsBtnLastPage {
		get { return this._tsBtnLastPage; }
		set {
			EventHandler eventHandler = this.tsNavigatePage_Click;
			if (this._tsBtnLastPage != null) {
				this._tsBtnLastPage.Click -= eventHandler;
			}
			this._tsBtnLastPage = value;
			if (this._tsBtnLastPage != null) {
				this._tsBtnLastPage.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.ToolStripButton _tsBtnLastPage;
	internal virtual System.Windows.Forms.Panel panProps {
		get { return this._panProps; }
		set { this._panProps = value; }
	}
	private System.Windows.Forms.Panel _panProps;
	private System.Windows.Forms.Panel panWydrukBasics {
		get { return this._panWydrukBasics; }
		set { this._panWydrukBasics = value; }
	}
	private System.Windows.Forms.Panel _panWydrukBasics;
	private System.Windows.Forms.ComboBox cboTypWydruku {
		get { return this._cboTypWydruku; }
		set {
			EventHandler eventHandler = this.cboTypWydruku_SelectedIndexChanged;
			if (this._cboTypWydruku != null) {
				this._cboTypWydruku.SelectedIndexChanged -= eventHandler;
			}
			this._cboTypWydruku = value;
			if (this._cboTypWydruku != null) {
				this._cboTypWydruku.SelectedIndexChanged += eventHandler;
			}
		}
	}
	private System.Windows.Forms.ComboBox _cboTypWydruku;
	internal virtual System.Windows.Forms.Label lblTypWydruku {
		get { return this._lblTypWydruku; }
		set { this._lblTypWydruku = value; }
	}
	private System.Windows.Forms.Label _lblTypWydruku;
	private System.Windows.Forms.ComboBox cboSkala {
		get { return this._cboSkala; }
		set {
			// Leave puts back the stored scale when the text does not parse, Return can add a new
			// scale to the list, and a list selection applies the chosen scale.
			EventHandler eventHandler = this.cboSkala_Leave;
			KeyEventHandler keyEventHandler = this.cboSkala_KeyDown;
			EventHandler eventHandler2 = this.cboSkala_SelectedIndexChanged;
			if (this._cboSkala != null) {
				this._cboSkala.Leave -= eventHandler;
				this._cboSkala.KeyDown -= keyEventHandler;
				this._cboSkala.SelectedIndexChanged -= eventHandler2;
			}
			this._cboSkala = value;
			if (this._cboSkala != null) {
				this._cboSkala.Leave += eventHandler;
				this._cboSkala.KeyDown += keyEventHandler;
				this._cboSkala.SelectedIndexChanged += eventHandler2;
			}
		}
	}
	private System.Windows.Forms.ComboBox _cboSkala;
	private System.Windows.Forms.RadioButton radDopasujDoStrony {
		get { return this._radDopasujDoStrony; }
		set {
			EventHandler eventHandler = this.radDopasujDoStrony_Click;
			if (this._radDopasujDoStrony != null) {
				this._radDopasujDoStrony.Click -= eventHandler;
			}
			this._radDopasujDoStrony = value;
			if (this._radDopasujDoStrony != null) {
				this._radDopasujDoStrony.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.RadioButton _radDopasujDoStrony;
	private System.Windows.Forms.RadioButton radSkala {
		get { return this._radSkala; }
		set {
			EventHandler eventHandler = this.radSkala_Click;
			if (this._radSkala != null) {
				this._radSkala.Click -= eventHandler;
			}
			this._radSkala = value;
			if (this._radSkala != null) {
				this._radSkala.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.RadioButton _radSkala;
	internal virtual System.Windows.Forms.Label lblDrukarka {
		get { return this._lblDrukarka; }
		set { this._lblDrukarka = value; }
	}
	private System.Windows.Forms.Label _lblDrukarka;
	internal virtual System.Windows.Forms.Label lblWyborStopni {
		get { return this._lblWyborStopni; }
		set { this._lblWyborStopni = value; }
	}
	private System.Windows.Forms.Label _lblWyborStopni;
	internal virtual System.Windows.Forms.ToolStripLabel lblHelper1 {
		get { return this._lblHelper1; }
		set { this._lblHelper1 = value; }
	}
	private System.Windows.Forms.ToolStripLabel _lblHelper1;
	internal virtual System.Windows.Forms.ToolStripLabel lblHelper2 {
		get { return this._lblHelper2; }
		set { this._lblHelper2 = value; }
	}
	private System.Windows.Forms.ToolStripLabel _lblHelper2;
	private System.Windows.Forms.Button btnUstawieniaWydruku {
		get { return this._btnUstawieniaWydruku; }
		set {
			// The handler's name differs from the field's name. It opens the print-setup dialog
			// through StartPrintSetupForm.
			EventHandler eventHandler = this.btnUstawieniaDrukowania_Click;
			if (this._btnUstawieniaWydruku != null) {
				this._btnUstawieniaWydruku.Click -= eventHandler;
			}
			this._btnUstawieniaWydruku = value;
			if (this._btnUstawieniaWydruku != null) {
				this._btnUstawieniaWydruku.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.Button _btnUstawieniaWydruku;
	private System.Windows.Forms.Label lblWybranaDrukarka {
		get { return this._lblWybranaDrukarka; }
		set { this._lblWybranaDrukarka = value; }
	}
	private System.Windows.Forms.Label _lblWybranaDrukarka;
	private System.Windows.Forms.Button btnMarginesy {
		get { return this._btnMarginesy; }
		set {
			EventHandler eventHandler = this.btnMarginesy_Click;
			if (this._btnMarginesy != null) {
				this._btnMarginesy.Click -= eventHandler;
			}
			this._btnMarginesy = value;
			if (this._btnMarginesy != null) {
				this._btnMarginesy.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.Button _btnMarginesy;
	internal virtual System.Windows.Forms.GroupBox grpSkala {
		get { return this._grpSkala; }
		set { this._grpSkala = value; }
	}
	private System.Windows.Forms.GroupBox _grpSkala;
	internal virtual System.Windows.Forms.Label lblSkala1 {
		get { return this._lblSkala1; }
		set { this._lblSkala1 = value; }
	}
	private System.Windows.Forms.Label _lblSkala1;
	/// <summary>
	/// One context menu is shared by cboSkala, cboPrintItemsNaStrone and cboPodzielPonadwymWydruk.
	/// Its delete item does something only while cboSkala has focus.
	/// </summary>
	internal virtual System.Windows.Forms.ContextMenuStrip ContextMenuStrip_cboSkale {
		get { return this._ContextMenuStrip_cboSkale; }
		set { this._ContextMenuStrip_cboSkale = value; }
	}
	private System.Windows.Forms.ContextMenuStrip _ContextMenuStrip_cboSkale;

	private System.ComponentModel.IContainer components;

	internal virtual System.Windows.Forms.ToolStripMenuItem tsBtnDelete {
		get { return this._tsBtnDelete; }
		set {
			EventHandler eventHandler = this.tsBtnDelete_Click;
			if (this._tsBtnDelete != null) {
				this._tsBtnDelete.Click -= eventHandler;
			}
			this._tsBtnDelete = value;
			if (this._tsBtnDelete != null) {
				this._tsBtnDelete.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.ToolStripMenuItem _tsBtnDelete;

	#endregion

	internal virtual System.Windows.Forms.Panel panStopnie {
		get { return this._panStopnie; }
		set { this._panStopnie = value; }
	}
	private System.Windows.Forms.Panel _panStopnie;
	internal virtual System.Windows.Forms.CheckBox chkZaznaczWszystko {
		get { return this._chkZaznaczWszystko; }
		set {
			EventHandler eventHandler = this.chkZaznaczWszystko_Click;
			if (this._chkZaznaczWszystko != null) {
				this._chkZaznaczWszystko.Click -= eventHandler;
			}
			this._chkZaznaczWszystko = value;
			if (this._chkZaznaczWszystko != null) {
				this._chkZaznaczWszystko.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.CheckBox _chkZaznaczWszystko;

	private System.Windows.Forms.Button btnOdswiezPodglad {
		get { return this._btnOdswiezPodglad; }
		set {
			// Wired to OdswiezPodglad_Click, which regenerates the preview and disables this
			// button again.
			EventHandler eventHandler = this.OdswiezPodglad_Click;
			if (this._btnOdswiezPodglad != null) {
				this._btnOdswiezPodglad.Click -= eventHandler;
			}
			this._btnOdswiezPodglad = value;
			if (this._btnOdswiezPodglad != null) {
				this._btnOdswiezPodglad.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.Button _btnOdswiezPodglad;

	/// <summary>
	/// No handler is attached in this setter, unlike the other toolbar buttons.
	/// </summary>
	internal virtual System.Windows.Forms.ToolStripButton tsBtnPan {
		get { return this._tsBtnPan; }
		set { this._tsBtnPan = value; }
	}
	private System.Windows.Forms.ToolStripButton _tsBtnPan;

	internal virtual System.Windows.Forms.CheckBox chkRamka {
		get { return this._chkRamka; }
		set {
			EventHandler eventHandler = this.chkRamka_Click;
			if (this._chkRamka != null) {
				this._chkRamka.Click -= eventHandler;
			}
			this._chkRamka = value;
			if (this._chkRamka != null) {
				this._chkRamka.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.CheckBox _chkRamka;

	internal virtual System.Windows.Forms.Panel panOpcjeWydruku {
		get { return this._panOpcjeWydruku; }
		set { this._panOpcjeWydruku = value; }
	}
	private System.Windows.Forms.Panel _panOpcjeWydruku;
	internal virtual System.Windows.Forms.CheckBox chkParamSchodow {
		get { return this._chkParamSchodow; }
		set {
			EventHandler eventHandler = this.chkParamSchodow_Click;
			if (this._chkParamSchodow != null) {
				this._chkParamSchodow.Click -= eventHandler;
			}
			this._chkParamSchodow = value;
			if (this._chkParamSchodow != null) {
				this._chkParamSchodow.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.CheckBox _chkParamSchodow;
	internal virtual System.Windows.Forms.CheckBox chkTabliczka {
		get { return this._chkTabliczka; }
		set {
			EventHandler eventHandler = this.chkTabliczka_Click;
			if (this._chkTabliczka != null) {
				this._chkTabliczka.Click -= eventHandler;
			}
			this._chkTabliczka = value;
			if (this._chkTabliczka != null) {
				this._chkTabliczka.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.CheckBox _chkTabliczka;
	internal virtual meldeFen.dkLabelWithLine DkLabelWithLine1 {
		get { return this._DkLabelWithLine1; }
		set { this._DkLabelWithLine1 = value; }
	}
	private meldeFen.dkLabelWithLine _DkLabelWithLine1;
	private System.Windows.Forms.Button btnDaneRysunkowe {
		get { return this._btnDaneRysunkowe; }
		set {
			EventHandler eventHandler = this.btnDaneRysunkowe_Click;
			if (this._btnDaneRysunkowe != null) {
				this._btnDaneRysunkowe.Click -= eventHandler;
			}
			this._btnDaneRysunkowe = value;
			if (this._btnDaneRysunkowe != null) {
				this._btnDaneRysunkowe.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.Button _btnDaneRysunkowe;
	internal virtual System.Windows.Forms.Label lblPrintItemsNaStrone {
		get { return this._lblPrintItemsNaStrone; }
		set { this._lblPrintItemsNaStrone = value; }
	}
	private System.Windows.Forms.Label _lblPrintItemsNaStrone;
	private System.Windows.Forms.ComboBox cboPrintItemsNaStrone {
		get { return this._cboPrintItemsNaStrone; }
		set {
			// The handler's name differs from the field's name. It stores the chosen
			// drawings-per-page count and recomputes sheet splitting.
			EventHandler eventHandler = this.cboLStopniNaStrone_SelectedIndexChanged;
			if (this._cboPrintItemsNaStrone != null) {
				this._cboPrintItemsNaStrone.SelectedIndexChanged -= eventHandler;
			}
			this._cboPrintItemsNaStrone = value;
			if (this._cboPrintItemsNaStrone != null) {
				this._cboPrintItemsNaStrone.SelectedIndexChanged += eventHandler;
			}
		}
	}
	private System.Windows.Forms.ComboBox _cboPrintItemsNaStrone;
	internal virtual System.Windows.Forms.CheckBox chkPodzPonadwymWydruk {
		get { return this._chkPodzPonadwymWydruk; }
		set {
			EventHandler eventHandler = this.chkPodzPonadwymWydruk_EnabledChanged;
			EventHandler eventHandler2 = this.chkPodzPonadwymWydruk_Click;
			if (this._chkPodzPonadwymWydruk != null) {
				this._chkPodzPonadwymWydruk.EnabledChanged -= eventHandler;
				this._chkPodzPonadwymWydruk.Click -= eventHandler2;
			}
			this._chkPodzPonadwymWydruk = value;
			if (this._chkPodzPonadwymWydruk != null) {
				this._chkPodzPonadwymWydruk.EnabledChanged += eventHandler;
				this._chkPodzPonadwymWydruk.Click += eventHandler2;
			}
		}
	}
	private System.Windows.Forms.CheckBox _chkPodzPonadwymWydruk;

	internal virtual System.Windows.Forms.TreeView trvPrintItems {
		get { return this._trvPrintItems; }
		set {
			// Only AfterCheck is handled. The handler ignores check changes made from code, which
			// have action Unknown.
			TreeViewEventHandler treeViewEventHandler = this.trvPrintItems_AfterCheck;
			if (this._trvPrintItems != null) {
				this._trvPrintItems.AfterCheck -= treeViewEventHandler;
			}
			this._trvPrintItems = value;
			if (this._trvPrintItems != null) {
				this._trvPrintItems.AfterCheck += treeViewEventHandler;
			}
		}
	}
	private System.Windows.Forms.TreeView _trvPrintItems;
	private System.Windows.Forms.ComboBox cboPodzielPonadwymWydruk {
		get { return this._cboPodzielPonadwymWydruk; }
		set {
			EventHandler eventHandler = this.cboPodzielPonadwymWydruk_SelectedIndexChanged;
			// EnabledChanged runs SetOpcejWydrukuEnabled, so any code that enables or disables
			// this combo also updates chkTabliczka and chkParamSchodow.
			EventHandler eventHandler2 = this.cboPodzielPonadwymWydruk_EnabledChanged;
			if (this._cboPodzielPonadwymWydruk != null) {
				this._cboPodzielPonadwymWydruk.SelectedIndexChanged -= eventHandler;
				this._cboPodzielPonadwymWydruk.EnabledChanged -= eventHandler2;
			}
			this._cboPodzielPonadwymWydruk = value;
			if (this._cboPodzielPonadwymWydruk != null) {
				this._cboPodzielPonadwymWydruk.SelectedIndexChanged += eventHandler;
				this._cboPodzielPonadwymWydruk.EnabledChanged += eventHandler2;
			}
		}
	}
	private System.Windows.Forms.ComboBox _cboPodzielPonadwymWydruk;
	internal virtual System.Windows.Forms.Label lblPodzielPonadwymWydruk {
		get { return this._lblPodzielPonadwymWydruk; }
		set { this._lblPodzielPonadwymWydruk = value; }
	}
	private System.Windows.Forms.Label _lblPodzielPonadwymWydruk;
	internal virtual meldeFen.dkLabelWithLine DkLabelWithLine2 {
		get { return this._DkLabelWithLine2; }
		set { this._DkLabelWithLine2 = value; }
	}
	private meldeFen.dkLabelWithLine _DkLabelWithLine2;
	internal virtual System.Windows.Forms.CheckBox chkDrukujOpis {
		get { return this._chkDrukujOpis; }
		set {
			EventHandler eventHandler = this.chkDrukujOpis_Click;
			if (this._chkDrukujOpis != null) {
				this._chkDrukujOpis.Click -= eventHandler;
			}
			this._chkDrukujOpis = value;
			if (this._chkDrukujOpis != null) {
				this._chkDrukujOpis.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.CheckBox _chkDrukujOpis;
	internal virtual System.Windows.Forms.CheckBox chkDrukujLegende {
		get { return this._chkDrukujLegende; }
		set {
			EventHandler eventHandler = this.chkDrukujLegende_Click;
			if (this._chkDrukujLegende != null) {
				this._chkDrukujLegende.Click -= eventHandler;
			}
			this._chkDrukujLegende = value;
			if (this._chkDrukujLegende != null) {
				this._chkDrukujLegende.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.CheckBox _chkDrukujLegende;
	internal virtual System.Windows.Forms.Label lblTypWidokuPoliczka {
		get { return this._lblTypWidokuPoliczka; }
		set { this._lblTypWidokuPoliczka = value; }
	}
	private System.Windows.Forms.Label _lblTypWidokuPoliczka;
	private System.Windows.Forms.RadioButton radWidokPol_Opt {
		get { return this._radWidokPol_Opt; }
		set {
			EventHandler eventHandler = this.radWidokPol_Opt_Click;
			if (this._radWidokPol_Opt != null) {
				this._radWidokPol_Opt.Click -= eventHandler;
			}
			this._radWidokPol_Opt = value;
			if (this._radWidokPol_Opt != null) {
				this._radWidokPol_Opt.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.RadioButton _radWidokPol_Opt;
	private System.Windows.Forms.RadioButton radWidokPol_Std {
		get { return this._radWidokPol_Std; }
		set {
			EventHandler eventHandler = this.radWidokPol_Std_Click;
			if (this._radWidokPol_Std != null) {
				this._radWidokPol_Std.Click -= eventHandler;
			}
			this._radWidokPol_Std = value;
			if (this._radWidokPol_Std != null) {
				this._radWidokPol_Std.Click += eventHandler;
			}
		}
	}
	private System.Windows.Forms.RadioButton _radWidokPol_Std;
	internal virtual System.Windows.Forms.Panel panWidokPoliczka {
		get { return this._panWidokPoliczka; }
		set { this._panWidokPoliczka = value; }
	}
	private System.Windows.Forms.Panel _panWidokPoliczka;
	internal virtual System.Windows.Forms.ToolStripLabel tsLabelPage {
		get { return this._tsLabelPage; }
		set { this._tsLabelPage = value; }
	}
	private System.Windows.Forms.ToolStripLabel _tsLabelPage;

	/// <summary>
	/// Creates and lays out every control, with texts, positions, images and combo entries taken
	/// from the form's resources. Assignments go through the wrapper properties, so event handlers
	/// are attached here too. Layout is suspended for the whole setup and resumed at the end.
	/// tsCboPagesLayout gets six entries, matching the six keys its handler maps to page counts.
	/// tsCboZoom gets eleven entries, and the zoom code treats entry 0 as auto zoom and parses the
	/// others as percentages.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SP_PrintPreviewDialog));
		this.ToolStrip1 = new System.Windows.Forms.ToolStrip();
		this.lblHelper1 = new System.Windows.Forms.ToolStripLabel();
		this.tsBtnPrint = new System.Windows.Forms.ToolStripButton();
		this.lblHelper2 = new System.Windows.Forms.ToolStripLabel();
		this.tsPageSettings = new System.Windows.Forms.ToolStripButton();
		this.ToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
		this.tsCboPagesLayout = new System.Windows.Forms.ToolStripComboBox();
		this.ToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
		this.tsBtnFitToPage = new System.Windows.Forms.ToolStripButton();
		this.tsCboZoom = new System.Windows.Forms.ToolStripComboBox();
		this.tsBtnZoomIn = new System.Windows.Forms.ToolStripButton();
		this.tsBtnZoomOut = new System.Windows.Forms.ToolStripButton();
		this.ToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
		this.tsLabelPage = new System.Windows.Forms.ToolStripLabel();
		this.tsTxtCurrentPage = new System.Windows.Forms.ToolStripTextBox();
		this.tsLabelTotalPages = new System.Windows.Forms.ToolStripLabel();
		this.tsBtnFirstPage = new System.Windows.Forms.ToolStripButton();
		this.tsBtnPrevPage = new System.Windows.Forms.ToolStripButton();
		this.tsBtnNextPage = new System.Windows.Forms.ToolStripButton();
		this.tsBtnLastPage = new System.Windows.Forms.ToolStripButton();
		this.ToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
		this.tsBtnClose = new System.Windows.Forms.ToolStripButton();
		this.tsBtnPan = new System.Windows.Forms.ToolStripButton();
		this.PrintPreviewControl1 = new System.Windows.Forms.PrintPreviewControl();
		this.panProps = new System.Windows.Forms.Panel();
		this.panOpcjeWydruku = new System.Windows.Forms.Panel();
		this.btnDaneRysunkowe = new System.Windows.Forms.Button();
		this.DkLabelWithLine1 = new meldeFen.dkLabelWithLine();
		this.chkRamka = new System.Windows.Forms.CheckBox();
		this.chkParamSchodow = new System.Windows.Forms.CheckBox();
		this.chkTabliczka = new System.Windows.Forms.CheckBox();
		this.panWidokPoliczka = new System.Windows.Forms.Panel();
		this.lblTypWidokuPoliczka = new System.Windows.Forms.Label();
		this.radWidokPol_Opt = new System.Windows.Forms.RadioButton();
		this.radWidokPol_Std = new System.Windows.Forms.RadioButton();
		this.chkDrukujOpis = new System.Windows.Forms.CheckBox();
		this.chkDrukujLegende = new System.Windows.Forms.CheckBox();
		this.chkPodzPonadwymWydruk = new System.Windows.Forms.CheckBox();
		this.cboPrintItemsNaStrone = new System.Windows.Forms.ComboBox();
		this.ContextMenuStrip_cboSkale = new System.Windows.Forms.ContextMenuStrip(this.components);
		this.tsBtnDelete = new System.Windows.Forms.ToolStripMenuItem();
		this.lblPrintItemsNaStrone = new System.Windows.Forms.Label();
		this.cboPodzielPonadwymWydruk = new System.Windows.Forms.ComboBox();
		this.lblPodzielPonadwymWydruk = new System.Windows.Forms.Label();
		this.panStopnie = new System.Windows.Forms.Panel();
		this.DkLabelWithLine2 = new meldeFen.dkLabelWithLine();
		this.trvPrintItems = new System.Windows.Forms.TreeView();
		this.btnOdswiezPodglad = new System.Windows.Forms.Button();
		this.chkZaznaczWszystko = new System.Windows.Forms.CheckBox();
		this.lblWyborStopni = new System.Windows.Forms.Label();
		this.panWydrukBasics = new System.Windows.Forms.Panel();
		this.grpSkala = new System.Windows.Forms.GroupBox();
		this.lblSkala1 = new System.Windows.Forms.Label();
		this.radSkala = new System.Windows.Forms.RadioButton();
		this.radDopasujDoStrony = new System.Windows.Forms.RadioButton();
		this.cboSkala = new System.Windows.Forms.ComboBox();
		this.btnMarginesy = new System.Windows.Forms.Button();
		this.btnUstawieniaWydruku = new System.Windows.Forms.Button();
		this.cboTypWydruku = new System.Windows.Forms.ComboBox();
		this.lblTypWydruku = new System.Windows.Forms.Label();
		this.lblWybranaDrukarka = new System.Windows.Forms.Label();
		this.lblDrukarka = new System.Windows.Forms.Label();
		this.ToolStrip1.SuspendLayout();
		this.panProps.SuspendLayout();
		this.panOpcjeWydruku.SuspendLayout();
		this.panWidokPoliczka.SuspendLayout();
		this.ContextMenuStrip_cboSkale.SuspendLayout();
		this.panStopnie.SuspendLayout();
		this.panWydrukBasics.SuspendLayout();
		this.grpSkala.SuspendLayout();
		this.SuspendLayout();
		// 
		// ToolStrip1
		// 
		resources.ApplyResources(this.ToolStrip1, "ToolStrip1");
		this.ToolStrip1.GripStyle = ToolStripGripStyle.Hidden;
		this.ToolStrip1.Items.AddRange(new ToolStripItem[] {
			this.lblHelper1,
			this.tsBtnPrint,
			this.lblHelper2,
			this.tsPageSettings,
			this.ToolStripSeparator1,
			this.tsCboPagesLayout,
			this.ToolStripSeparator2,
			this.tsBtnFitToPage,
			this.tsCboZoom,
			this.tsBtnZoomIn,
			this.tsBtnZoomOut,
			this.ToolStripSeparator3,
			this.tsLabelPage,
			this.tsTxtCurrentPage,
			this.tsLabelTotalPages,
			this.tsBtnFirstPage,
			this.tsBtnPrevPage,
			this.tsBtnNextPage,
			this.tsBtnLastPage,
			this.ToolStripSeparator4,
			this.tsBtnClose,
			this.tsBtnPan
		});
		this.ToolStrip1.Name = "ToolStrip1";
		// 
		// lblHelper1
		// 
		this.lblHelper1.Name = "lblHelper1";
		resources.ApplyResources(this.lblHelper1, "lblHelper1");
		// 
		// tsBtnPrint
		// 
		resources.ApplyResources(this.tsBtnPrint, "tsBtnPrint");
		this.tsBtnPrint.Margin = new Padding(2, 1, 0, 2);
		this.tsBtnPrint.Name = "tsBtnPrint";
		// 
		// lblHelper2
		// 
		this.lblHelper2.Name = "lblHelper2";
		resources.ApplyResources(this.lblHelper2, "lblHelper2");
		// 
		// tsPageSettings
		// 
		this.tsPageSettings.DisplayStyle = ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.tsPageSettings, "tsPageSettings");
		this.tsPageSettings.Margin = new Padding(2, 1, 0, 2);
		this.tsPageSettings.Name = "tsPageSettings";
		// 
		// ToolStripSeparator1
		// 
		this.ToolStripSeparator1.Margin = new Padding(2, 0, 2, 0);
		this.ToolStripSeparator1.Name = "ToolStripSeparator1";
		resources.ApplyResources(this.ToolStripSeparator1, "ToolStripSeparator1");
		// 
		// tsCboPagesLayout
		// 
		this.tsCboPagesLayout.DropDownStyle = ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.tsCboPagesLayout, "tsCboPagesLayout");
		this.tsCboPagesLayout.Items.AddRange(new object[] {
			resources.GetString("tsCboPagesLayout.Items"),
			resources.GetString("tsCboPagesLayout.Items1"),
			resources.GetString("tsCboPagesLayout.Items2"),
			resources.GetString("tsCboPagesLayout.Items3"),
			resources.GetString("tsCboPagesLayout.Items4"),
			resources.GetString("tsCboPagesLayout.Items5")
		});
		this.tsCboPagesLayout.Margin = new Padding(2, 0, 2, 0);
		this.tsCboPagesLayout.Name = "tsCboPagesLayout";
		// 
		// ToolStripSeparator2
		// 
		this.ToolStripSeparator2.Margin = new Padding(2, 0, 2, 0);
		this.ToolStripSeparator2.Name = "ToolStripSeparator2";
		resources.ApplyResources(this.ToolStripSeparator2, "ToolStripSeparator2");
		// 
		// tsBtnFitToPage
		// 
		this.tsBtnFitToPage.DisplayStyle = ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.tsBtnFitToPage, "tsBtnFitToPage");
		this.tsBtnFitToPage.Name = "tsBtnFitToPage";
		// 
		// tsCboZoom
		// 
		resources.ApplyResources(this.tsCboZoom, "tsCboZoom");
		this.tsCboZoom.Items.AddRange(new object[] {
			resources.GetString("tsCboZoom.Items"),
			resources.GetString("tsCboZoom.Items1"),
			resources.GetString("tsCboZoom.Items2"),
			resources.GetString("tsCboZoom.Items3"),
			resources.GetString("tsCboZoom.Items4"),
			resources.GetString("tsCboZoom.Items5"),
			resources.GetString("tsCboZoom.Items6"),
			resources.GetString("tsCboZoom.Items7"),
			resources.GetString("tsCboZoom.Items8"),
			resources.GetString("tsCboZoom.Items9"),
			resources.GetString("tsCboZoom.Items10")
		});
		this.tsCboZoom.Margin = new Padding(2, 0, 1, 0);
		this.tsCboZoom.Name = "tsCboZoom";
		// 
		// tsBtnZoomIn
		// 
		this.tsBtnZoomIn.DisplayStyle = ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.tsBtnZoomIn, "tsBtnZoomIn");
		this.tsBtnZoomIn.Margin = new Padding(2, 1, 0, 2);
		this.tsBtnZoomIn.Name = "tsBtnZoomIn";
		// 
		// tsBtnZoomOut
		// 
		this.tsBtnZoomOut.DisplayStyle = ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.tsBtnZoomOut, "tsBtnZoomOut");
		this.tsBtnZoomOut.Name = "tsBtnZoomOut";
		// 
		// ToolStripSeparator3
		// 
		this.ToolStripSeparator3.Margin = new Padding(2, 0, 2, 0);
		this.ToolStripSeparator3.Name = "ToolStripSeparator3";
		resources.ApplyResources(this.ToolStripSeparator3, "ToolStripSeparator3");
		// 
		// tsLabelPage
		// 
		this.tsLabelPage.Margin = new Padding(2, 1, 0, 2);
		this.tsLabelPage.Name = "tsLabelPage";
		resources.ApplyResources(this.tsLabelPage, "tsLabelPage");
		// 
		// tsTxtCurrentPage
		// 
		resources.ApplyResources(this.tsTxtCurrentPage, "tsTxtCurrentPage");
		this.tsTxtCurrentPage.Name = "tsTxtCurrentPage";
		// 
		// tsLabelTotalPages
		// 
		this.tsLabelTotalPages.Margin = new Padding(2, 1, 4, 2);
		this.tsLabelTotalPages.Name = "tsLabelTotalPages";
		resources.ApplyResources(this.tsLabelTotalPages, "tsLabelTotalPages");
		// 
		// tsBtnFirstPage
		// 
		this.tsBtnFirstPage.DisplayStyle = ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.tsBtnFirstPage, "tsBtnFirstPage");
		this.tsBtnFirstPage.Name = "tsBtnFirstPage";
		// 
		// tsBtnPrevPage
		// 
		this.tsBtnPrevPage.DisplayStyle = ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.tsBtnPrevPage, "tsBtnPrevPage");
		this.tsBtnPrevPage.Name = "tsBtnPrevPage";
		// 
		// tsBtnNextPage
		// 
		this.tsBtnNextPage.DisplayStyle = ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.tsBtnNextPage, "tsBtnNextPage");
		this.tsBtnNextPage.Name = "tsBtnNextPage";
		// 
		// tsBtnLastPage
		// 
		this.tsBtnLastPage.DisplayStyle = ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.tsBtnLastPage, "tsBtnLastPage");
		this.tsBtnLastPage.Name = "tsBtnLastPage";
		// 
		// ToolStripSeparator4
		// 
		this.ToolStripSeparator4.Margin = new Padding(2, 0, 2, 0);
		this.ToolStripSeparator4.Name = "ToolStripSeparator4";
		resources.ApplyResources(this.ToolStripSeparator4, "ToolStripSeparator4");
		// 
		// tsBtnClose
		// 
		this.tsBtnClose.DisplayStyle = ToolStripItemDisplayStyle.Text;
		resources.ApplyResources(this.tsBtnClose, "tsBtnClose");
		this.tsBtnClose.Name = "tsBtnClose";
		// 
		// tsBtnPan
		// 
		this.tsBtnPan.DisplayStyle = ToolStripItemDisplayStyle.Image;
		resources.ApplyResources(this.tsBtnPan, "tsBtnPan");
		this.tsBtnPan.Name = "tsBtnPan";
		// 
		// PrintPreviewControl1
		// 
		this.PrintPreviewControl1.AutoZoom = false;
		resources.ApplyResources(this.PrintPreviewControl1, "PrintPreviewControl1");
		this.PrintPreviewControl1.Name = "PrintPreviewControl1";
		this.PrintPreviewControl1.Zoom = 0.40889649272882805;
		// 
		// panProps
		// 
		this.panProps.Controls.Add(this.panOpcjeWydruku);
		this.panProps.Controls.Add(this.panWidokPoliczka);
		this.panProps.Controls.Add(this.chkDrukujOpis);
		this.panProps.Controls.Add(this.chkDrukujLegende);
		this.panProps.Controls.Add(this.chkPodzPonadwymWydruk);
		this.panProps.Controls.Add(this.cboPrintItemsNaStrone);
		this.panProps.Controls.Add(this.lblPrintItemsNaStrone);
		this.panProps.Controls.Add(this.cboPodzielPonadwymWydruk);
		this.panProps.Controls.Add(this.lblPodzielPonadwymWydruk);
		this.panProps.Controls.Add(this.panStopnie);
		this.panProps.Controls.Add(this.panWydrukBasics);
		resources.ApplyResources(this.panProps, "panProps");
		this.panProps.Name = "panProps";
		// 
		// panOpcjeWydruku
		// 
		resources.ApplyResources(this.panOpcjeWydruku, "panOpcjeWydruku");
		this.panOpcjeWydruku.Controls.Add(this.btnDaneRysunkowe);
		this.panOpcjeWydruku.Controls.Add(this.DkLabelWithLine1);
		this.panOpcjeWydruku.Controls.Add(this.chkRamka);
		this.panOpcjeWydruku.Controls.Add(this.chkParamSchodow);
		this.panOpcjeWydruku.Controls.Add(this.chkTabliczka);
		this.panOpcjeWydruku.Name = "panOpcjeWydruku";
		// 
		// btnDaneRysunkowe
		// 
		resources.ApplyResources(this.btnDaneRysunkowe, "btnDaneRysunkowe");
		this.btnDaneRysunkowe.Name = "btnDaneRysunkowe";
		this.btnDaneRysunkowe.UseVisualStyleBackColor = true;
		// 
		// DkLabelWithLine1
		// 
		this.DkLabelWithLine1.Bevel = true;
		this.DkLabelWithLine1.BevelColor = Color.White;
		resources.ApplyResources(this.DkLabelWithLine1, "DkLabelWithLine1");
		this.DkLabelWithLine1.LineColor = Color.DarkGray;
		this.DkLabelWithLine1.Name = "DkLabelWithLine1";
		// 
		// chkRamka
		// 
		resources.ApplyResources(this.chkRamka, "chkRamka");
		this.chkRamka.Checked = true;
		this.chkRamka.CheckState = CheckState.Checked;
		this.chkRamka.Name = "chkRamka";
		this.chkRamka.UseVisualStyleBackColor = true;
		// 
		// chkParamSchodow
		// 
		resources.ApplyResources(this.chkParamSchodow, "chkParamSchodow");
		this.chkParamSchodow.Checked = true;
		this.chkParamSchodow.CheckState = CheckState.Checked;
		this.chkParamSchodow.Name = "chkParamSchodow";
		this.chkParamSchodow.UseVisualStyleBackColor = true;
		// 
		// chkTabliczka
		// 
		resources.ApplyResources(this.chkTabliczka, "chkTabliczka");
		this.chkTabliczka.Checked = true;
		this.chkTabliczka.CheckState = CheckState.Checked;
		this.chkTabliczka.Name = "chkTabliczka";
		this.chkTabliczka.UseVisualStyleBackColor = true;
		// 
		// panWidokPoliczka
		// 
		this.panWidokPoliczka.Controls.Add(this.lblTypWidokuPoliczka);
		this.panWidokPoliczka.Controls.Add(this.radWidokPol_Opt);
		this.panWidokPoliczka.Controls.Add(this.radWidokPol_Std);
		resources.ApplyResources(this.panWidokPoliczka, "panWidokPoliczka");
		this.panWidokPoliczka.Name = "panWidokPoliczka";
		// 
		// lblTypWidokuPoliczka
		// 
		resources.ApplyResources(this.lblTypWidokuPoliczka, "lblTypWidokuPoliczka");
		this.lblTypWidokuPoliczka.Name = "lblTypWidokuPoliczka";
		// 
		// radWidokPol_Opt
		// 
		resources.ApplyResources(this.radWidokPol_Opt, "radWidokPol_Opt");
		this.radWidokPol_Opt.Name = "radWidokPol_Opt";
		this.radWidokPol_Opt.UseVisualStyleBackColor = true;
		// 
		// radWidokPol_Std
		// 
		resources.ApplyResources(this.radWidokPol_Std, "radWidokPol_Std");
		this.radWidokPol_Std.Checked = true;
		this.radWidokPol_Std.Name = "radWidokPol_Std";
		this.radWidokPol_Std.TabStop = true;
		this.radWidokPol_Std.UseVisualStyleBackColor = true;
		// 
		// chkDrukujOpis
		// 
		resources.ApplyResources(this.chkDrukujOpis, "chkDrukujOpis");
		this.chkDrukujOpis.Name = "chkDrukujOpis";
		this.chkDrukujOpis.UseVisualStyleBackColor = true;
		// 
		// chkDrukujLegende
		// 
		resources.ApplyResources(this.chkDrukujLegende, "chkDrukujLegende");
		this.chkDrukujLegende.Checked = true;
		this.chkDrukujLegende.CheckState = CheckState.Checked;
		this.chkDrukujLegende.Name = "chkDrukujLegende";
		this.chkDrukujLegende.UseVisualStyleBackColor = true;
		// 
		// chkPodzPonadwymWydruk
		// 
		resources.ApplyResources(this.chkPodzPonadwymWydruk, "chkPodzPonadwymWydruk");
		this.chkPodzPonadwymWydruk.Name = "chkPodzPonadwymWydruk";
		this.chkPodzPonadwymWydruk.UseVisualStyleBackColor = true;
		// 
		// cboPrintItemsNaStrone
		// 
		this.cboPrintItemsNaStrone.ContextMenuStrip = this.ContextMenuStrip_cboSkale;
		this.cboPrintItemsNaStrone.DropDownStyle = ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cboPrintItemsNaStrone, "cboPrintItemsNaStrone");
		this.cboPrintItemsNaStrone.FormattingEnabled = true;
		this.cboPrintItemsNaStrone.Name = "cboPrintItemsNaStrone";
		// 
		// ContextMenuStrip_cboSkale
		// 
		this.ContextMenuStrip_cboSkale.Items.AddRange(new ToolStripItem[] {
			this.tsBtnDelete
		});
		this.ContextMenuStrip_cboSkale.Name = "ContextMenuStrip_cboSkale";
		resources.ApplyResources(this.ContextMenuStrip_cboSkale, "ContextMenuStrip_cboSkale");
		// 
		// tsBtnDelete
		// 
		resources.ApplyResources(this.tsBtnDelete, "tsBtnDelete");
		this.tsBtnDelete.Name = "tsBtnDelete";
		// 
		// lblPrintItemsNaStrone
		// 
		resources.ApplyResources(this.lblPrintItemsNaStrone, "lblPrintItemsNaStrone");
		this.lblPrintItemsNaStrone.Name = "lblPrintItemsNaStrone";
		// 
		// cboPodzielPonadwymWydruk
		// 
		this.cboPodzielPonadwymWydruk.ContextMenuStrip = this.ContextMenuStrip_cboSkale;
		this.cboPodzielPonadwymWydruk.DropDownStyle = ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cboPodzielPonadwymWydruk, "cboPodzielPonadwymWydruk");
		this.cboPodzielPonadwymWydruk.FormattingEnabled = true;
		this.cboPodzielPonadwymWydruk.Items.AddRange(new object[] {
			resources.GetString("cboPodzielPonadwymWydruk.Items"),
			resources.GetString("cboPodzielPonadwymWydruk.Items1")
		});
		this.cboPodzielPonadwymWydruk.Name = "cboPodzielPonadwymWydruk";
		// 
		// lblPodzielPonadwymWydruk
		// 
		resources.ApplyResources(this.lblPodzielPonadwymWydruk, "lblPodzielPonadwymWydruk");
		this.lblPodzielPonadwymWydruk.Name = "lblPodzielPonadwymWydruk";
		// 
		// panStopnie
		// 
		this.panStopnie.Controls.Add(this.DkLabelWithLine2);
		this.panStopnie.Controls.Add(this.trvPrintItems);
		this.panStopnie.Controls.Add(this.btnOdswiezPodglad);
		this.panStopnie.Controls.Add(this.chkZaznaczWszystko);
		this.panStopnie.Controls.Add(this.lblWyborStopni);
		resources.ApplyResources(this.panStopnie, "panStopnie");
		this.panStopnie.Name = "panStopnie";
		// 
		// DkLabelWithLine2
		// 
		this.DkLabelWithLine2.Bevel = true;
		this.DkLabelWithLine2.BevelColor = Color.White;
		resources.ApplyResources(this.DkLabelWithLine2, "DkLabelWithLine2");
		this.DkLabelWithLine2.LineColor = Color.DarkGray;
		this.DkLabelWithLine2.Name = "DkLabelWithLine2";
		// 
		// trvPrintItems
		// 
		this.trvPrintItems.CheckBoxes = true;
		resources.ApplyResources(this.trvPrintItems, "trvPrintItems");
		this.trvPrintItems.Name = "trvPrintItems";
		// 
		// btnOdswiezPodglad
		// 
		resources.ApplyResources(this.btnOdswiezPodglad, "btnOdswiezPodglad");
		this.btnOdswiezPodglad.Name = "btnOdswiezPodglad";
		this.btnOdswiezPodglad.UseVisualStyleBackColor = true;
		// 
		// chkZaznaczWszystko
		// 
		resources.ApplyResources(this.chkZaznaczWszystko, "chkZaznaczWszystko");
		this.chkZaznaczWszystko.Name = "chkZaznaczWszystko";
		this.chkZaznaczWszystko.UseVisualStyleBackColor = true;
		// 
		// lblWyborStopni
		// 
		resources.ApplyResources(this.lblWyborStopni, "lblWyborStopni");
		this.lblWyborStopni.Name = "lblWyborStopni";
		// 
		// panWydrukBasics
		// 
		this.panWydrukBasics.Controls.Add(this.grpSkala);
		this.panWydrukBasics.Controls.Add(this.btnMarginesy);
		this.panWydrukBasics.Controls.Add(this.btnUstawieniaWydruku);
		this.panWydrukBasics.Controls.Add(this.cboTypWydruku);
		this.panWydrukBasics.Controls.Add(this.lblTypWydruku);
		this.panWydrukBasics.Controls.Add(this.lblWybranaDrukarka);
		this.panWydrukBasics.Controls.Add(this.lblDrukarka);
		resources.ApplyResources(this.panWydrukBasics, "panWydrukBasics");
		this.panWydrukBasics.Name = "panWydrukBasics";
		// 
		// grpSkala
		// 
		this.grpSkala.Controls.Add(this.lblSkala1);
		this.grpSkala.Controls.Add(this.radSkala);
		this.grpSkala.Controls.Add(this.radDopasujDoStrony);
		this.grpSkala.Controls.Add(this.cboSkala);
		resources.ApplyResources(this.grpSkala, "grpSkala");
		this.grpSkala.Name = "grpSkala";
		this.grpSkala.TabStop = false;
		// 
		// lblSkala1
		// 
		resources.ApplyResources(this.lblSkala1, "lblSkala1");
		this.lblSkala1.Name = "lblSkala1";
		// 
		// radSkala
		// 
		resources.ApplyResources(this.radSkala, "radSkala");
		this.radSkala.Name = "radSkala";
		this.radSkala.TabStop = true;
		this.radSkala.UseVisualStyleBackColor = true;
		// 
		// radDopasujDoStrony
		// 
		resources.ApplyResources(this.radDopasujDoStrony, "radDopasujDoStrony");
		this.radDopasujDoStrony.Name = "radDopasujDoStrony";
		this.radDopasujDoStrony.TabStop = true;
		this.radDopasujDoStrony.UseVisualStyleBackColor = true;
		// 
		// cboSkala
		// 
		this.cboSkala.ContextMenuStrip = this.ContextMenuStrip_cboSkale;
		resources.ApplyResources(this.cboSkala, "cboSkala");
		this.cboSkala.FormattingEnabled = true;
		this.cboSkala.Name = "cboSkala";
		// 
		// btnMarginesy
		// 
		resources.ApplyResources(this.btnMarginesy, "btnMarginesy");
		this.btnMarginesy.Name = "btnMarginesy";
		this.btnMarginesy.UseVisualStyleBackColor = true;
		// 
		// btnUstawieniaWydruku
		// 
		resources.ApplyResources(this.btnUstawieniaWydruku, "btnUstawieniaWydruku");
		this.btnUstawieniaWydruku.Name = "btnUstawieniaWydruku";
		this.btnUstawieniaWydruku.UseVisualStyleBackColor = true;
		// 
		// cboTypWydruku
		// 
		this.cboTypWydruku.DropDownStyle = ComboBoxStyle.DropDownList;
		resources.ApplyResources(this.cboTypWydruku, "cboTypWydruku");
		this.cboTypWydruku.FormattingEnabled = true;
		this.cboTypWydruku.Items.AddRange(new object[] {
			resources.GetString("cboTypWydruku.Items"),
			resources.GetString("cboTypWydruku.Items1"),
			resources.GetString("cboTypWydruku.Items2"),
			resources.GetString("cboTypWydruku.Items3"),
			resources.GetString("cboTypWydruku.Items4")
		});
		this.cboTypWydruku.Name = "cboTypWydruku";
		// 
		// lblTypWydruku
		// 
		resources.ApplyResources(this.lblTypWydruku, "lblTypWydruku");
		this.lblTypWydruku.Name = "lblTypWydruku";
		// 
		// lblWybranaDrukarka
		// 
		this.lblWybranaDrukarka.BorderStyle = BorderStyle.Fixed3D;
		resources.ApplyResources(this.lblWybranaDrukarka, "lblWybranaDrukarka");
		this.lblWybranaDrukarka.Name = "lblWybranaDrukarka";
		// 
		// lblDrukarka
		// 
		resources.ApplyResources(this.lblDrukarka, "lblDrukarka");
		this.lblDrukarka.Name = "lblDrukarka";
		// 
		// $this
		// 
		resources.ApplyResources(this, "$this");
		this.Controls.Add(this.PrintPreviewControl1);
		this.Controls.Add(this.panProps);
		this.Controls.Add(this.ToolStrip1);
		this.DoubleBuffered = true;
		this.Name = "SP_PrintPreviewDialog";
		this.ToolStrip1.ResumeLayout(false);
		this.ToolStrip1.PerformLayout();
		this.panProps.ResumeLayout(false);
		this.panProps.PerformLayout();
		this.panOpcjeWydruku.ResumeLayout(false);
		this.panOpcjeWydruku.PerformLayout();
		this.panWidokPoliczka.ResumeLayout(false);
		this.panWidokPoliczka.PerformLayout();
		this.ContextMenuStrip_cboSkale.ResumeLayout(false);
		this.panStopnie.ResumeLayout(false);
		this.panStopnie.PerformLayout();
		this.panWydrukBasics.ResumeLayout(false);
		this.panWydrukBasics.PerformLayout();
		this.grpSkala.ResumeLayout(false);
		this.grpSkala.PerformLayout();
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	/// <summary>
	/// Hooks page counting onto a document. A null document is skipped, so the Document setter can
	/// call this before any document has been assigned.
	/// </summary>
	private void AddPrintDocumentHandlers(PrintDocument printDoc)
	{
		if ((printDoc == null))
		{
			return;
		}

		printDoc.BeginPrint += PrintDoc_BeginPrint;
		printDoc.EndPrint += PrintDoc_EndPrint;
		printDoc.PrintPage += PrintDoc_PrintPage;
	}

	/// <summary>
	/// Counterpart of AddPrintDocumentHandlers, called when the Document setter swaps documents and
	/// when the form closes. A null document is skipped.
	/// </summary>
	private void RemovePrintDocumentHandlers(PrintDocument printDoc)
	{
		if ((printDoc == null))
		{
			return;
		}

		printDoc.BeginPrint -= PrintDoc_BeginPrint;
		printDoc.EndPrint -= PrintDoc_EndPrint;
		printDoc.PrintPage -= PrintDoc_PrintPage;
	}

	/// <summary>
	/// Raised at the start of every page generation, including the ones the preview triggers, so
	/// the count restarts at zero on each refresh.
	/// </summary>
	private void PrintDoc_BeginPrint(object sender, PrintEventArgs pea)
	{
		_TotalPages = 0;
	}

	/// <summary>
	/// Shows the final count next to the page box once the last page is done, for example " / 12"
	/// after twelve PrintPage events.
	/// </summary>
	private void PrintDoc_EndPrint(object sender, PrintEventArgs pea)
	{
		tsLabelTotalPages.Text = " / " + _TotalPages.ToString();
	}

	/// <summary>
	/// Raised once per generated page, so when EndPrint fires the field holds the number of pages.
	/// </summary>
	private void PrintDoc_PrintPage(object sender, PrintPageEventArgs ppea)
	{
		_TotalPages += 1;
	}
	#region Constructors

	/// <summary>
	/// Only stores the data and wires events; no print document is chosen here. InitializeComponent
	/// must run before the preview and toolbar controls are used below.
	/// </summary>
	public SP_PrintPreviewDialog(Schody2D myData)
	{
		_VisiblePages = 1;
		_TotalPages = 0;


		InitializeComponent();

		PrintPreviewControl1.StartPageChanged += PrintPreviewControl1_StartPageChanged;
		// Selecting index 0 fires tsCboPagesLayout_SelectedIndexChanged, which gives a one-page
		// grid until Load restores the saved layout.
		tsCboPagesLayout.SelectedIndex = 0;
		_Data = myData;
		Load += SP_PrintPreviewDialog_Load;
		FormClosing += SP_PrintPreviewDialog_FormClosing;
	}

	/// <summary>
	/// StartPage counts from zero, but the box shows pages from one, so StartPage 0 is shown as
	/// "1".
	/// </summary>
	private void PrintPreviewControl1_StartPageChanged(object sender, EventArgs e)
	{
		int page = PrintPreviewControl1.StartPage + 1;
		tsTxtCurrentPage.Text = page.ToString();
	}
	#endregion

	#region Event Handlers

	/// <summary>
	/// Moves the preview to the page number typed in the box. Text that does not parse is ignored.
	/// Otherwise the one-based number becomes zero-based and is clamped: with 10 pages and 4
	/// visible, typing 20 gives 19, which is above 10, so StartPage becomes 6.
	/// </summary>
	private void tsTxtCurrentPage_Leave(object sender, EventArgs e)
	{
		int page = 0;
		bool tryParseResult = int.TryParse(tsTxtCurrentPage.Text, out page);
		if (tryParseResult)
		{
			// An exception from setting StartPage is swallowed, and the view stays where it was.
			try
			{
				page -= 1;
				if ((page < 0))
				{
					page = 0;
				}
				if ((page > _TotalPages))
				{
					page = _TotalPages - _VisiblePages;
				}
				PrintPreviewControl1.StartPage = page;
			}
			catch (Exception ex)
			{
			}
		}
	}

	/// <summary>
	/// Return applies the page the same way leaving the box does, then moves focus to the toolbar.
	/// </summary>
	private void tsTxtCurrentPage_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			tsTxtCurrentPage_Leave(tsTxtCurrentPage, EventArgs.Empty);
			ToolStrip1.Focus();
		}
	}

	/// <summary>
	/// Maps the layout index to a page count, then to a preview grid. Index 4 maps to 6 pages,
	/// which gives 2 rows by 3 columns. An index with no key, such as -1 when nothing is selected,
	/// changes nothing.
	/// </summary>
	private void tsCboPagesLayout_SelectedIndexChanged(object sender, EventArgs e)
	{
		Hashtable layout2Pages = new Hashtable();
		layout2Pages.Add(0, 1);
		layout2Pages.Add(1, 2);
		layout2Pages.Add(2, 3);
		layout2Pages.Add(3, 4);
		layout2Pages.Add(4, 6);
		layout2Pages.Add(5, 8);
		int index = tsCboPagesLayout.SelectedIndex;
		if ((layout2Pages.ContainsKey(index)))
		{
			_VisiblePages = Convert.ToInt32((layout2Pages[index]));

			PrintPreviewControl pp = PrintPreviewControl1;
			switch (_VisiblePages)
			{
				case 1:
					pp.Rows = 1;
					pp.Columns = 1;
					break;
				case 2:
					pp.Rows = 1;
					pp.Columns = 2;
					break;
				case 3:
					pp.Rows = 1;
					pp.Columns = 3;
					break;
				case 4:
					pp.Rows = 2;
					pp.Columns = 2;
					break;
				case 6:
					pp.Rows = 2;
					pp.Columns = 3;
					break;
				case 8:
					pp.Rows = 2;
					pp.Columns = 4;
					break;
				default:
					pp.Rows = 1;
					pp.Columns = 1;
					break;
			}
			pp = null;
			// Focus moves to the toolbar so the layout combo stops taking keystrokes.
			ToolStrip1.Focus();
		}
	}

	/// <summary>
	/// Lets the control fit the page to the window. UpdateZoomValue then selects entry 0 in the
	/// zoom box.
	/// </summary>
	private void tsBtnFitToPage_Click(object sender, EventArgs e)
	{
		PrintPreviewControl1.AutoZoom = true;
		UpdateZoomValue();
	}

	/// <summary>
	/// Entry 0 means auto zoom. Any other text is read as a percentage with "%" removed, so "125%"
	/// becomes Zoom 1.25. Text that does not parse changes nothing. A value the control rejects,
	/// such as 0, is caught, and UpdateZoomValue then writes back the zoom still in force.
	/// </summary>
	private void tsCboZoom_Leave(object sender, EventArgs e)
	{
		if ((tsCboZoom.SelectedIndex == 0))
		{
			PrintPreviewControl1.AutoZoom = true;
			UpdateZoomValue();
			return;
		}

		double zoomFactor = 0;
		string txt = tsCboZoom.Text.Replace("%", "");
		bool tryParseResult = double.TryParse(txt, out zoomFactor);
		if (tryParseResult)
		{
			try
			{
				PrintPreviewControl1.Zoom = zoomFactor / 100;
			}
			catch (Exception ex)
			{
			}

			UpdateZoomValue();
		}
	}


	/// <summary>
	/// Entering the box turns auto zoom off, so a fixed value chosen here is not replaced by the
	/// control's own fitting.
	/// </summary>
	private void tsCboZoom_Enter(object sender, EventArgs e)
	{
		PrintPreviewControl1.AutoZoom = false;
	}

	/// <summary>
	/// Steps to the next larger zoom entry. The entries from index 1 are scanned upward and the
	/// first parsed value above the current percentage is used, so the entries are expected in
	/// ascending order. If they were 50, 75 and 100, a zoom of 75% would go to 100%. When no entry
	/// is larger, nothing changes.
	/// </summary>
	private void tsBtnZoomIn_Click(object sender, EventArgs e)
	{
		double zoom = PrintPreviewControl1.Zoom * 100;
		for (int i = 1; (i <= (tsCboZoom.Items.Count - 1)); i++)
		{
			object item = tsCboZoom.Items[i];
			string txt = Convert.ToString(item).Replace("%", "");
			double val = 0;
			bool tryParseResult = double.TryParse(txt, out val);
			if (tryParseResult && val > zoom)
			{
				try
				{
					PrintPreviewControl1.AutoZoom = false;
					PrintPreviewControl1.Zoom = val / 100;
					UpdateZoomValue();
				}
				catch (Exception ex)
				{
				}
				break;
			}
		}
	}

	/// <summary>
	/// Mirror of zoom in. It scans from the last entry down to index 1 and takes the first value
	/// below the current percentage. With no smaller entry, nothing changes.
	/// </summary>
	private void tsBtnZoomOut_Click(object sender, EventArgs e)
	{
		double zoom = PrintPreviewControl1.Zoom * 100;
		for (int i = (tsCboZoom.Items.Count - 1); (i >= 1); i += -1)
		{
			object item = tsCboZoom.Items[i];
			string txt = Convert.ToString(item).Replace("%", "");

			double val = 0;
			bool tryParseResult = double.TryParse(txt, out val);
			if (tryParseResult && val < zoom)
			{
				try
				{
					PrintPreviewControl1.AutoZoom = false;
					PrintPreviewControl1.Zoom = val / 100;
					UpdateZoomValue();
				}
				catch (Exception ex)
				{
				}
				break;
			}
		}
	}

	/// <summary>
	/// Shows an information message box and does nothing else. No document is printed from this
	/// button.
	/// </summary>
	private void tsBtnPrint_Click(object sender, EventArgs e)
	{
		string myMessage = "W wersji demonstracyjnej ta funkcja jest niedostępna.";
		MessageBox.Show(myMessage, "StairProject", MessageBoxButtons.OK, MessageBoxIcon.Information);
	}

	/// <summary>
	/// Page setup edits the current document's settings in place. The preview is regenerated only
	/// when the dialog returns OK.
	/// </summary>
	private void tsPageSettings_Click(object sender, EventArgs e)
	{
		PageSetupDialog.Document = _PrintDocument;
		if ((PageSetupDialog.ShowDialog() == DialogResult.OK))
		{
			OdswiezPodglad();
		}
	}

	/// <summary>
	/// Works out the new StartPage from the button pressed, then clamps it. With 4 visible pages,
	/// 10 pages in total and StartPage 8, Next gives 12, which is above 9, so StartPage becomes 10
	/// - 4 = 6. Previous from StartPage 2 gives -2, which is raised to 0.
	/// </summary>
	private void tsNavigatePage_Click(object sender, EventArgs e)
	{
		int page = PrintPreviewControl1.StartPage;

		if ((ToolStripButton)sender == tsBtnNextPage)
		{
			page += _VisiblePages;
		}
		else if ((ToolStripButton)sender == tsBtnPrevPage)
		{
			page -= _VisiblePages;
		}
		else if ((ToolStripButton)sender == tsBtnFirstPage)
		{
			page = 0;
		}
		else if ((ToolStripButton)sender == tsBtnLastPage)
		{
			page = _TotalPages - 1;
		}

		try
		{
			if ((page < 0))
			{
				page = 0;
			}
			if ((page > (_TotalPages - 1)))
			{
				page = _TotalPages - _VisiblePages;
			}

			PrintPreviewControl1.StartPage = page;
		}
		catch (Exception ex)
		{
		}
	}

	/// <summary>
	/// A choice from the list is applied the same way as leaving the box. Focus then moves to the
	/// toolbar.
	/// </summary>
	private void tsCboZoom_SelectedIndexChanged(object sender, EventArgs e)
	{
		tsCboZoom_Leave(null, EventArgs.Empty);
		ToolStrip1.Focus();
	}

	private void tsCboZoom_KeyDown(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.Return)
		{
			tsCboZoom_Leave(null, EventArgs.Empty);
		}
	}

	/// <summary>
	/// Puts the zoom box in step with the control. In auto zoom it selects entry 0. Otherwise it
	/// shows the percentage, dropping a trailing ".0": Zoom 0.75 formats as "75.0", which ends in
	/// "0", so "75%" is shown; 0.333 gives "33.3%".
	/// </summary>
	private void UpdateZoomValue()
	{
		if (PrintPreviewControl1.AutoZoom)
		{
			tsCboZoom.SelectedIndex = 0;
		}
		else
		{
			// Update zoom text
			double zoom = 0;
			string str = "{0:F1}";
			zoom = PrintPreviewControl1.Zoom * 100;
			str = string.Format(str, zoom);
			if (str.EndsWith("0"))
			{
				str = "{0:F0}";
			}
			else
			{
				str = "{0:F1}";
			}
			tsCboZoom.Text = string.Format(str, zoom) + "%";
		}
	}

	private void tsBtnClose_Click(object sender, EventArgs e)
	{
		Close();
	}

	/// <summary>
	/// Fills the top level of the tree with the item names. The sheet children are added afterwards
	/// because AktualizujTreeViewListyStopni addresses Nodes[i] by the same index as the print
	/// list.
	/// </summary>
	private void SetStopnie()
	{
		trvPrintItems.Nodes.Clear();

		foreach (string stopien in _Data.ListaStopni_Disp)
		{
			trvPrintItems.Nodes.Add(" " + stopien); //dodaję spację aby obejść problemy z wyglądem nazwy stopnia w drzewie
		}

		AktualizujListeStopniXL_Print();

		// Setting Checked does not raise Click, so the Click handler is called directly to tick
		// every node and rebuild the print list.
		chkZaznaczWszystko.Checked = true;
		chkZaznaczWszystko_Click(chkZaznaczWszystko, EventArgs.Empty);
	}

	/// <summary>
	/// Same steps as SetStopnie for the Policzki lists: top nodes, sheet children, then everything
	/// ticked.
	/// </summary>
	private void SetPoliczki()
	{
		trvPrintItems.Nodes.Clear();

		foreach (string policzek in _Data.ListaPoliczkow_Disp)
		{
			trvPrintItems.Nodes.Add(" " + policzek);
		}

		AktualizujListePoliczkowXL_Print();

		chkZaznaczWszystko.Checked = true;
		chkZaznaczWszystko_Click(chkZaznaczWszystko, EventArgs.Empty);
	}

	/// <summary>
	/// Fills the tree from the current sheet list. AktualizujRzutXL_Print then recomputes that list
	/// and rebuilds the tree from it.
	/// </summary>
	private void SetArkuszeRzutu()
	{
		trvPrintItems.Nodes.Clear();

		foreach (string frag in _Data.ListaArkuszyRzutu)
		{
			trvPrintItems.Nodes.Add(" " + frag);
		}

		AktualizujRzutXL_Print();

		chkZaznaczWszystko.Checked = true;
		chkZaznaczWszystko_Click(chkZaznaczWszystko, EventArgs.Empty);
	}

	/// <summary>
	/// At least one installed printer is required, because LoadPrintSetup falls back to
	/// InstalledPrinters[0]. With none, the window closes and the caller stops.
	/// </summary>
	private bool CheckAvailablePrinters()
	{
		if ((System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count == 0))
		{
			string txtMessage = "Brak zainstalowanych drukarek.";
			MessageBox.Show(txtMessage, "Stair Project 2", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			Close();
			return false;
		}
		return true;
	}

	private void SP_PrintPreviewDialog_Load(object sender, EventArgs e)
	{
		// If no printer is installed, a message is shown, the window is closed and Load stops.
		if (!CheckAvailablePrinters()) //sprawdza czy w komputerze zainstalowano jakieś drukarki
		{
			return;
		}

		//WYPEŁNIA cboTypWydruku
		cboTypWydruku.Items.Clear();

		// The combo entries follow the order of Wydruki, so a combo index can be used as SelIndex
		// directly.
		foreach (cWydruk wydruk in Data.UstawieniaWydruku.Wydruki)
		{
			cboTypWydruku.Items.Add(wydruk.Nazwa);
		}

		// Clearing leaves no selection, so selecting index 0 fires
		// cboTypWydruku_SelectedIndexChanged. That sets SelIndex, loads the entry's document
		// through LoadPrintSetup and runs DoPage, and the rest of Load depends on _PrintDocument
		// being set here.
		cboTypWydruku.SelectedIndex = 0;

		//WYPEŁNIA CBO SKALA
		Aktualizuj_cboSkala();

		//WYPEŁNIA LISTĘ STOPNI I NUMERÓW PONADWYMIAROWYCH ARKUSZY DLA TRYBU SKALA
		_Data.AktualizujListeStopni();
		 // Refreshes the Policzki lists on the data object. AktualizujListeStopni, called just
		 // before it, does the same for the Stopnie lists.
		 _Data.AktualizujListePoliczkow();
		
		// Must run before DoPage looks up the drawings-per-page value among these entries.
		Aktualizuj_cboPrintItemsNaStrone();

		// Places the two Zestawienia checkboxes 16 and 39 pixels below the basics panel. They stay
		// hidden until DoPage_Zestawienia shows them.
		chkDrukujOpis.Location = new Point(chkDrukujOpis.Location.X, (panWydrukBasics.Location.Y + panWydrukBasics.Height + 16));
		chkDrukujLegende.Location = new Point(chkDrukujLegende.Location.X, (panWydrukBasics.Location.Y + panWydrukBasics.Height + 39));

		// The view mode used on screen is saved and the one remembered for printing is switched
		// in. FormClosing puts the saved value back.
		_Data.PoliczekAdvView_PreviewBcp = _Data.PoliczekAdvView;
		_Data.PoliczekAdvView = _Data.PoliczekAdvView_PrintBcp;

		this.WindowState = RaldeRio.SP_PrintPreviewDialog.My.MySettingsProperty.Settings.WindowState;
		this.Location = RaldeRio.SP_PrintPreviewDialog.My.MySettingsProperty.Settings.Location;
		this.Size = RaldeRio.SP_PrintPreviewDialog.My.MySettingsProperty.Settings.Size;
		// A saved layout other than 0 fires the layout handler and sets the grid.
		this.tsCboPagesLayout.SelectedIndex = RaldeRio.SP_PrintPreviewDialog.My.MySettingsProperty.Settings.PageViewLayout_SelIndex;
		// Zoom is assigned before AutoZoom because assigning Zoom turns AutoZoom off. In the other
		// order a saved AutoZoom of true would be lost.
		this.PrintPreviewControl1.Zoom = RaldeRio.SP_PrintPreviewDialog.My.MySettingsProperty.Settings.ZoomFactor;
		this.PrintPreviewControl1.AutoZoom = RaldeRio.SP_PrintPreviewDialog.My.MySettingsProperty.Settings.AutoZoom;
		UpdateZoomValue();

		// Runs DoPage again so the controls match the selected entry after the settings have been
		// restored.
		DoPage();
	}

	/// <summary>
	/// Lists the scales as floats, in the order of Skale. The KeyDown and delete handlers sort that
	/// list after they change it.
	/// </summary>
	private void Aktualizuj_cboSkala()
	{
		cboSkala.Items.Clear();
		foreach (float skala in _Data.UstawieniaWydruku.Skale)
		{
			cboSkala.Items.Add(skala);
		}
	}

	/// <summary>
	/// Adds the numeric counts first and one text entry last. The rest of the form treats the last
	/// index as "all selected items on one page".
	/// </summary>
	private void Aktualizuj_cboPrintItemsNaStrone()
	{
		cboPrintItemsNaStrone.Items.Clear();
		foreach (int linia in _Data.UstawieniaWydruku.StopnieNaStrone)
		{
			cboPrintItemsNaStrone.Items.Add(linia);
		}
		string txt = "Wszystkie";
		cboPrintItemsNaStrone.Items.Add(txt);
	}

	private void SP_PrintPreviewDialog_FormClosing(object sender, FormClosingEventArgs e)
	{
		// No document means Load stopped at the printer check, before it applied the settings and
		// saved the view mode, so there is nothing to store or put back.
		if ((_PrintDocument == null))
		{
			return;
		}

		// Unhooks the print events so this closed form no longer counts pages for a document that
		// its cWydruk entry still holds.
		RemovePrintDocumentHandlers(_PrintDocument);

		RaldeRio.SP_PrintPreviewDialog.My.MySettingsProperty.Settings.WindowState = this.WindowState;
		// Location and Size are stored only in the normal state, so closing while maximized or
		// minimized keeps the last normal bounds.
		if ((this.WindowState == FormWindowState.Normal))
		{
			RaldeRio.SP_PrintPreviewDialog.My.MySettingsProperty.Settings.Location = this.Location;
			RaldeRio.SP_PrintPreviewDialog.My.MySettingsProperty.Settings.Size = this.Size;
		}

		RaldeRio.SP_PrintPreviewDialog.My.MySettingsProperty.Settings.PageViewLayout_SelIndex = tsCboPagesLayout.SelectedIndex;
		RaldeRio.SP_PrintPreviewDialog.My.MySettingsProperty.Settings.ZoomFactor = PrintPreviewControl1.Zoom;
		RaldeRio.SP_PrintPreviewDialog.My.MySettingsProperty.Settings.AutoZoom = PrintPreviewControl1.AutoZoom;
		// Writes window state, layout index and zoom so the next Load can restore them.
		RaldeRio.SP_PrintPreviewDialog.My.MySettingsProperty.Settings.Save();

		// Puts back the screen view mode that Load set aside.
		_Data.PoliczekAdvView = _Data.PoliczekAdvView_PreviewBcp;
	}

	private void btnPageSettings_Click(object sender, EventArgs e)
	{
	}

	public event System.EventHandler Changed;

	/// <summary>
	/// Copies the delegate to a local first, so a handler removed between the null test and the
	/// call cannot cause a null invocation.
	/// </summary>
	protected virtual void OnChanged(EventArgs e)
	{
		EventHandler handler = Changed;
		if ((handler != null))
		{
			handler(this, e);
		}
	}

	#endregion

	#region Methods

	#region DoPage

	/// <summary>
	/// Central sync routine. It reads the current cWydruk, sets the scale, per-page and split
	/// controls from it, hands the type-specific layout to a DoPage_* method and ends by
	/// invalidating the preview. Several assignments here fire handlers that write back and call
	/// DoPage again. Those passes settle because each handler sees the value already stored and
	/// does not change the selection again.
	/// </summary>
	private void DoPage()
	{
		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];

		// Normally the same index, so no event fires. If it differs,
		// cboTypWydruku_SelectedIndexChanged reloads the document and runs DoPage.
		cboTypWydruku.SelectedIndex = _Data.UstawieniaWydruku.SelIndex;
		lblWybranaDrukarka.Text = _PrintDocument.PrinterSettings.PrinterName;

		// Zestawienia printouts have no scale choice, so both scale radios and their label are
		// disabled.
		if ((currWydruk.TypWydruku == enTypWydruku.Zestawienia))
		{
			radSkala.Enabled = false;
			lblSkala1.Enabled = false;
			radDopasujDoStrony.Enabled = false;
		}
		else
		{
			radSkala.Enabled = true;
			lblSkala1.Enabled = true;
			radDopasujDoStrony.Enabled = true;
		}

		switch (currWydruk.TrybSkali)
		{
			case enTrybSkaliWydruku.DopasujDoStrony:
				radSkala.Checked = false;
				cboSkala.Enabled = false;
				radDopasujDoStrony.Checked = true;
				break;
			default:
				radDopasujDoStrony.Checked = false;

				// Even in scale mode, the scale value cannot be edited for Podstopnie or
				// Zestawienia.
				if ((currWydruk.TypWydruku == enTypWydruku.Podstopnie) | (currWydruk.TypWydruku == enTypWydruku.Zestawienia))
				{
					cboSkala.Enabled = false;
				}
				else
				{
					cboSkala.Enabled = true;
				}
				radSkala.Checked = true;
				break;
		}

		// This can fire cboSkala_SelectedIndexChanged. That handler returns early because the
		// parsed value equals the stored Skala, so it does not run DoPage again.
		cboSkala.SelectedItem = currWydruk.Skala;

		// All four per-page and split controls are made visible first. The DoPage_* method for the
		// type then hides the ones it does not use.
		if (!(lblPrintItemsNaStrone.Visible))
		{
			lblPrintItemsNaStrone.Visible = true;
		}
		if (!(cboPrintItemsNaStrone.Visible))
		{
			cboPrintItemsNaStrone.Visible = true;
		}
		if (!(lblPodzielPonadwymWydruk.Visible))
		{
			lblPodzielPonadwymWydruk.Visible = true;
		}
		if (!(cboPodzielPonadwymWydruk.Visible))
		{
			cboPodzielPonadwymWydruk.Visible = true;
		}


		// Splitting onto several sheets is offered only in scale mode with exactly one drawing per
		// page.
		if ((currWydruk.TrybSkali == enTrybSkaliWydruku.DopasujDoStrony | (!(currWydruk.LiczbaRysunkowNaStrone == 1))))
		{
			lblPodzielPonadwymWydruk.Enabled = false;
			cboPodzielPonadwymWydruk.Enabled = false;
		}
		else
		{
			lblPodzielPonadwymWydruk.Enabled = true;
			cboPodzielPonadwymWydruk.Enabled = true;
		}


		// Defaults shared by all types. DoPage_Rzut may disable the panel again, and
		// DoPage_Zestawienia and DoPage_Policzki show their own controls.
		panStopnie.Enabled = true;
		chkDrukujOpis.Visible = false;
		chkDrukujLegende.Visible = false;
		panWidokPoliczka.Visible =false;

		switch (currWydruk.TypWydruku)
		{
			case enTypWydruku.Rzut:
				DoPage_Rzut(currWydruk);
				break;
			case enTypWydruku.Stopnie:
				DoPage_Stopnie(currWydruk);
				break;
			case enTypWydruku.Podstopnie:
				DoPage_Podstopnie(currWydruk);
				break;
			case enTypWydruku.Policzki:
				DoPage_Policzki(currWydruk);
				break;
			case enTypWydruku.Zestawienia:
				DoPage_Zestawienia(currWydruk);
				break;
		}

		// Stops at Count - 2 so the final text entry is never compared.
		// ConditionalCompareObjectEqual compares the stored count with each numeric entry.
		for (int i = 0; (i <= (cboPrintItemsNaStrone.Items.Count - 2)); i++)
		{ //-2 aby nie wychodził poza zakres
			if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(currWydruk.LiczbaRysunkowNaStrone, cboPrintItemsNaStrone.Items[i], false))
			{
				cboPrintItemsNaStrone.SelectedItem = currWydruk.LiczbaRysunkowNaStrone;
				break;
			}
		}

		// A count that matches no entry, for example one set from the number of ticked items,
		// falls back to the last entry.
		if ((cboPrintItemsNaStrone.SelectedIndex == -1))
		{
			cboPrintItemsNaStrone.SelectedIndex = (cboPrintItemsNaStrone.Items.Count - 1); //wszystkie
		}

		// Index 1 of the split combo means splitting is on. Changing it here fires
		// cboPodzielPonadwymWydruk_SelectedIndexChanged, which writes the same flag back.
		if ((currWydruk.PodzielPonadwymWydruk))
		{
			cboPodzielPonadwymWydruk.SelectedIndex = 1;
		}
		else
		{
			cboPodzielPonadwymWydruk.SelectedIndex = 0;
		}

		// Runs after the split combo has its Enabled state and selection for this entry, because
		// its result depends on both.
		SetOpcejWydrukuEnabled();

		chkRamka.Checked = currWydruk.RysujRamke;
		chkTabliczka.Checked = currWydruk.RysujTabliczke;
		chkParamSchodow.Checked = currWydruk.RysujSchodyInfo;

		OdswiezPodglad();
	}

	/// <summary>
	/// Enables or disables chkTabliczka and chkParamSchodow. When the split combo is disabled, both
	/// are enabled. When splitting is on, both are disabled. Otherwise both are enabled.
	/// </summary>
	private void SetOpcejWydrukuEnabled()
	{
		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex]; 
		if (cboPodzielPonadwymWydruk.Enabled == false )
		{
			chkTabliczka.Enabled = true;
			chkParamSchodow.Enabled = true;
		}
		else if ((currWydruk.PodzielPonadwymWydruk))
		{
			chkTabliczka.Enabled = false;
			chkParamSchodow.Enabled = false;
		}
		else
		{
			chkTabliczka.Enabled = true;
			chkParamSchodow.Enabled = true;
		}
	}

	/// <summary>
	/// Rzut layout. The tree lists sheets and can be used only when splitting is on in scale mode.
	/// The per-page controls are hidden, and the split controls move up into their usual place.
	/// </summary>
	private void DoPage_Rzut(cWydruk currWydruk)
	{
		if ((!(grpSkala.Visible)))
		{
			grpSkala.Visible = true;
		}

		lblWyborStopni.Text = "Arkusze wydruku:";
		if ((currWydruk.TrybSkali == enTrybSkaliWydruku.DopasujDoStrony | (!(currWydruk.PodzielPonadwymWydruk))))
		{
			panStopnie.Enabled = false;
		}
		else
		{
			panStopnie.Enabled = true;
		}
		panStopnie.Visible = true;

		lblPrintItemsNaStrone.Visible = false;
		cboPrintItemsNaStrone.Visible = false;
		lblPodzielPonadwymWydruk.Location = new Point(14, 533);
		cboPodzielPonadwymWydruk.Location = new Point(161, 537);
	}

	/// <summary>
	/// Stopnie layout. The per-page row is placed at the fixed position, with the split row 31
	/// pixels below it.
	/// </summary>
	private void DoPage_Stopnie(cWydruk currWydruk)
	{
		if ((!(grpSkala.Visible)))
		{
			grpSkala.Visible = true;
		}

		lblWyborStopni.Text = "Stopnie:";
		panStopnie.Visible = true;

		lblPrintItemsNaStrone.Location = new Point(14, 533);
		cboPrintItemsNaStrone.Location = new Point(161, 537);
		lblPodzielPonadwymWydruk.Location = new Point(14, 564);
		cboPodzielPonadwymWydruk.Location = new Point(161, 568);
	}

	/// <summary>
	/// Podstopnie layout. The tree and the split row are hidden, and the per-page row moves up to
	/// sit just below the basics panel.
	/// </summary>
	private void DoPage_Podstopnie(cWydruk currWydruk)
	{
		if ((!(grpSkala.Visible)))
		{
			grpSkala.Visible = true;
		}

		panStopnie.Visible = false;
		lblPrintItemsNaStrone.Location = new Point(14, (panWydrukBasics.Location.Y + panWydrukBasics.Height + 12));
		cboPrintItemsNaStrone.Location = new Point(161, (panWydrukBasics.Location.Y + panWydrukBasics.Height + 16));
		lblPodzielPonadwymWydruk.Visible = false;
		cboPodzielPonadwymWydruk.Visible = false;
	}

	/// <summary>
	/// Policzki layout. The per-page and split rows are the same as for Stopnie, and the view-mode
	/// radios are shown 16 pixels below the split label.
	/// </summary>
	private void DoPage_Policzki(cWydruk currWydruk)
	{
		if ((!(grpSkala.Visible)))
		{
			grpSkala.Visible =true;
		}

		lblWyborStopni.Text = "Policzki:";
		panStopnie.Visible = true;
		lblPrintItemsNaStrone.Location = new Point(14, 533);
		cboPrintItemsNaStrone.Location = new Point(161, 537);
		lblPodzielPonadwymWydruk.Location = new Point(14, 564);
		cboPodzielPonadwymWydruk.Location = new Point(161, 568);
		
		// The radios show the print view mode that Load switched into PoliczekAdvView.
		radWidokPol_Std.Checked = !(_Data.PoliczekAdvView);
		radWidokPol_Opt.Checked = _Data.PoliczekAdvView;

		panWidokPoliczka.Location = new Point(panWidokPoliczka.Location.X, (lblPodzielPonadwymWydruk.Location.Y + lblPodzielPonadwymWydruk.Height + 16));
		panWidokPoliczka.Visible = true;
	}

	/// <summary>
	/// Zestawienia layout. The tree and the per-page and split rows are hidden, and the description
	/// and legend checkboxes show the entry's values. Since grpSkala is not forced visible here, it
	/// keeps whatever state the previous type left.
	/// </summary>
	private void DoPage_Zestawienia(cWydruk currWydruk)
	{
		panStopnie.Visible = false;
		lblPrintItemsNaStrone.Visible = false;
		cboPrintItemsNaStrone.Visible = false;
		lblPodzielPonadwymWydruk.Visible = false;
		cboPodzielPonadwymWydruk.Visible = false;
		chkDrukujOpis.Visible = true;
		chkDrukujLegende.Visible = true;
		chkDrukujOpis.Checked = currWydruk.DrukujOpis;
		chkDrukujLegende.Checked = currWydruk.DrukujLegende;	
	}

	/// <summary>
	/// Sets the same controls from the current entry as DoPage, but in one routine of chained
	/// checks in which later blocks overwrite visibility and positions set by earlier ones. It also
	/// sets chkPodzPonadwymWydruk, which DoPage leaves alone.
	/// </summary>
	private void DoPage_v1()
	{
		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];

		cboTypWydruku.SelectedIndex = _Data.UstawieniaWydruku.SelIndex;
		lblWybranaDrukarka.Text = _PrintDocument.PrinterSettings.PrinterName;

		if ((currWydruk.TypWydruku == enTypWydruku.Zestawienia))
		{
			radSkala.Enabled = false;
			lblSkala1.Enabled = false;
			radDopasujDoStrony.Enabled = false;
		}
		else
		{
			radSkala.Enabled = true;
			lblSkala1.Enabled = true;
			radDopasujDoStrony.Enabled = true;
		}

		switch (currWydruk.TrybSkali)
		{
			case enTrybSkaliWydruku.DopasujDoStrony:
				radSkala.Checked = false;
				cboSkala.Enabled = false;
				radDopasujDoStrony.Checked = true;
				break;
			default:
				radDopasujDoStrony.Checked = false;

				if ((currWydruk.TypWydruku == enTypWydruku.Podstopnie) | (currWydruk.TypWydruku == enTypWydruku.Zestawienia))
				{
					cboSkala.Enabled = false;
				}
				else
				{
					cboSkala.Enabled = true;
				}
				radSkala.Checked = true;
				break;
		}

		cboSkala.SelectedItem = currWydruk.Skala;

		// Splitting controls are disabled for types that do not split; for Rzut, the entry's own
		// flag decides.
		if ((currWydruk.TypWydruku == enTypWydruku.Podstopnie) | (currWydruk.TypWydruku == enTypWydruku.Zestawienia))
		{
			chkPodzPonadwymWydruk.Enabled = false;
			lblPodzielPonadwymWydruk.Enabled = false;
			cboPodzielPonadwymWydruk.Enabled = false;
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Rzut))
		{
			if ((currWydruk.PodzielPonadwymWydruk))
			{
				chkPodzPonadwymWydruk.Enabled = true;
				lblPodzielPonadwymWydruk.Enabled = true;
				cboPodzielPonadwymWydruk.Enabled = true;
			}
			else if ((!(currWydruk.PodzielPonadwymWydruk)))
			{
				chkPodzPonadwymWydruk.Enabled = false;
				lblPodzielPonadwymWydruk.Enabled = false;
				cboPodzielPonadwymWydruk.Enabled = false;
			}
		}
		else
		{
			chkPodzPonadwymWydruk.Enabled = true;
			lblPodzielPonadwymWydruk.Enabled = true;
			cboPodzielPonadwymWydruk.Enabled = true;
		}


		if ((currWydruk.TypWydruku == enTypWydruku.Rzut))
		{
			lblPrintItemsNaStrone.Visible = false;
			cboPrintItemsNaStrone.Visible = false;
			lblPodzielPonadwymWydruk.Location = new Point(14, 533);
			cboPodzielPonadwymWydruk.Location = new Point(161, 537);
		}
		else
		{
			lblPrintItemsNaStrone.Visible = true;
			cboPrintItemsNaStrone.Visible = true;
			lblPodzielPonadwymWydruk.Location = new Point(14, 564);
			cboPodzielPonadwymWydruk.Location = new Point(161, 568);
		}

		// These visibility settings overwrite the ones just made for Rzut and the other types.
		if ((currWydruk.TypWydruku == enTypWydruku.Zestawienia))
		{
			lblPrintItemsNaStrone.Visible = false;
			cboPrintItemsNaStrone.Visible = false;
			lblPodzielPonadwymWydruk.Visible = false;
			cboPodzielPonadwymWydruk.Visible = false;
		}
		else
		{
			lblPrintItemsNaStrone.Visible = true;
			cboPrintItemsNaStrone.Visible = true;
			lblPodzielPonadwymWydruk.Visible = true;
			cboPodzielPonadwymWydruk.Visible = true;
		}

		if ((currWydruk.TypWydruku == enTypWydruku.Podstopnie))
		{
			lblPrintItemsNaStrone.Location = new Point(14, (panWydrukBasics.Location.Y + panWydrukBasics.Height + 12));
			cboPrintItemsNaStrone.Location = new Point(161, (panWydrukBasics.Location.Y + panWydrukBasics.Height + 16));
			lblPodzielPonadwymWydruk.Visible = false;
			cboPodzielPonadwymWydruk.Visible = false;
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Zestawienia))
		{
			lblPodzielPonadwymWydruk.Visible = false;
			cboPodzielPonadwymWydruk.Visible = false;
		}
		else
		{
			lblPrintItemsNaStrone.Location = new Point(14, 533);
			cboPrintItemsNaStrone.Location = new Point(161, 537);
			lblPodzielPonadwymWydruk.Visible = true;
			cboPodzielPonadwymWydruk.Visible = true;
		}

		if ((currWydruk.TypWydruku == enTypWydruku.Rzut))
		{
			lblWyborStopni.Text = "Arkusze wydruku:";
			if ((currWydruk.PodzielPonadwymWydruk))
			{
				panStopnie.Enabled = true;
			}
			else
			{
				panStopnie.Enabled = false;
			}
			panStopnie.Visible = true;
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Stopnie))
		{
			lblWyborStopni.Text = "Stopnie:";
			panStopnie.Enabled = true;
			panStopnie.Visible = true;
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Policzki))
		{
			lblWyborStopni.Text = "Policzki:";
			panStopnie.Enabled = true;
			panStopnie.Visible = true;
		}
		else
		{
			panStopnie.Visible = false;
		}

		for (int i = 0; (i <= (cboPrintItemsNaStrone.Items.Count - 2)); i++)
		{ //-2 aby nie wychodził poza zakres
			if (Microsoft.VisualBasic.CompilerServices.Operators.ConditionalCompareObjectEqual(currWydruk.LiczbaRysunkowNaStrone, cboPrintItemsNaStrone.Items[i], false))
			{
				cboPrintItemsNaStrone.SelectedItem = currWydruk.LiczbaRysunkowNaStrone;
				break;
			}
		}

		if ((cboPrintItemsNaStrone.SelectedIndex == -1))
		{
			cboPrintItemsNaStrone.SelectedIndex = (cboPrintItemsNaStrone.Items.Count - 1); //wszystkie
		}

		// The splitting checkbox and combo show the entry's flag. The enable rules that follow
		// then overwrite the ones set above, based on scale mode and the per-page count.
		chkPodzPonadwymWydruk.Checked = currWydruk.PodzielPonadwymWydruk;
		if ((currWydruk.PodzielPonadwymWydruk))
		{
			cboPodzielPonadwymWydruk.SelectedIndex = 1;
		}
		else
		{
			cboPodzielPonadwymWydruk.SelectedIndex = 0;
		}

		//pookreslamy czy mozemy wybrac podzielenie wydruku
		if ((currWydruk.TrybSkali == enTrybSkaliWydruku.DopasujDoStrony))
		{
			chkPodzPonadwymWydruk.Enabled = false;
			lblPodzielPonadwymWydruk.Enabled = false;
			cboPodzielPonadwymWydruk.Enabled = false;
		}
		else if ((currWydruk.LiczbaRysunkowNaStrone == 1))
		{
			chkPodzPonadwymWydruk.Enabled = true;
			lblPodzielPonadwymWydruk.Enabled = true;
			cboPodzielPonadwymWydruk.Enabled = true;
		}
		else
		{
			chkPodzPonadwymWydruk.Enabled = false;
			lblPodzielPonadwymWydruk.Enabled = false;
			cboPodzielPonadwymWydruk.Enabled = false;
		}

		chkRamka.Checked = currWydruk.RysujRamke;
		chkTabliczka.Checked = currWydruk.RysujTabliczke;
		chkParamSchodow.Checked = currWydruk.RysujSchodyInfo;

		OdswiezPodglad();
	}

	#endregion

	/// <summary>
	/// Opens the native print-setup dialog with the document's current printer. The printer and
	/// page handles are read from the document's PrinterSettings before the call and written back
	/// into it on OK.
	/// </summary>
	private void StartPrintSetupForm()
	{
		cPRINTDLG cpdlg = new cPRINTDLG();
		cpdlg.Flags = PD_PRINTSETUP;
		// PrintDlg requires the structure's marshalled size here before the call.
		cpdlg.lStructSize = Marshal.SizeOf(cpdlg);
		cpdlg.hDevMode = _PrintDocument.PrinterSettings.GetHdevmode();
		cpdlg.hDevNames = _PrintDocument.PrinterSettings.GetHdevnames();

		bool result = PrintDlg(cpdlg);
		if (result)
		{
			_PrintDocument.PrinterSettings.SetHdevmode(cpdlg.hDevMode);
			_PrintDocument.PrinterSettings.SetHdevnames(cpdlg.hDevNames);

			// Stores the changed document in the current entry and recomputes sheet splitting,
			// since the page size may have changed.
			SavePrintSetup();

			// Refreshes the printer name label and all controls, and regenerates the preview.
			DoPage();
		}
	}

	/// <summary>
	/// Same handle round trip as StartPrintSetupForm but without the setup flag, so the standard
	/// print dialog opens. On OK the document is printed, any exception from Print is swallowed,
	/// and the controls are synced again.
	/// </summary>
	private void StartPrintForm()
	{
		cPRINTDLG cpdlg = new cPRINTDLG();

		cpdlg.lStructSize = Marshal.SizeOf(cpdlg);
		cpdlg.hDevMode = _PrintDocument.PrinterSettings.GetHdevmode();
		cpdlg.hDevNames = _PrintDocument.PrinterSettings.GetHdevnames();

		Boolean result;
		result = PrintDlg(cpdlg);

		if (result)
		{
			_PrintDocument.PrinterSettings.SetHdevmode(cpdlg.hDevMode);
			_PrintDocument.PrinterSettings.SetHdevnames(cpdlg.hDevNames);

			SavePrintSetup();

			try
			{
				_PrintDocument.Print();
			}
			catch (Exception ex)
			{
			}

			DoPage();
		}
	}

	private void btnUstawieniaDrukowania_Click(object sender, EventArgs e)
	{
		StartPrintSetupForm();
	}

	/// <summary>
	/// Copies the document reference into the current entry so its page and printer settings stay
	/// with that printout type. The sheet counts are then recomputed for the types that split.
	/// </summary>
	private void SavePrintSetup()
	{
		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];
		currWydruk.Document = _PrintDocument; //zapamiętuje wszystkie nastawy dokumentu wydruku do currWydruk

		if ((currWydruk.TypWydruku == enTypWydruku.Stopnie))
		{
			AktualizujListeStopniXL_Print();
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Policzki))
		{
			AktualizujListePoliczkowXL_Print();
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Rzut))
		{
			AktualizujRzutXL_Print();
		}
	}

	/// <summary>
	/// Makes the selected entry's document the displayed one and fills the tree for its type. It
	/// must run before DoPage, which reads _PrintDocument.
	/// </summary>
	private void LoadPrintSetup()
	{
		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];

		// The Document setter moves the page-counting handlers and gives the document to the
		// preview control.
		Document = currWydruk.Document;
		// A stored printer that is no longer valid is replaced by the first installed printer,
		// with that printer's default page settings. Load has already checked that at least one
		// printer exists.
		if (!Document.PrinterSettings.IsValid)
		{
			Document.PrinterSettings.PrinterName = PrinterSettings.InstalledPrinters[0];
			Document.DefaultPageSettings = Document.PrinterSettings.DefaultPageSettings;
		}

		// The drawing title in the project info takes the name of the selected printout.
		_Data.myStairProject.ProjektInfo.TytulRysunku = currWydruk.Nazwa;

		if ((currWydruk.TypWydruku == enTypWydruku.Stopnie))
		{
			SetStopnie();
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Policzki))
		{
			SetPoliczki();
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Rzut))
		{
			SetArkuszeRzutu();
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Zestawienia))
		{
			SetZestawienia();
		}

		// A different document may have a different number of pages, so viewing starts again at
		// the first page.
		PrintPreviewControl1.StartPage = 0;
	}

	/// <summary>
	/// Has no body. For Zestawienia the tree panel is hidden by DoPage_Zestawienia.
	/// </summary>
	public void SetZestawienia()
	{
	}

	/// <summary>
	/// Edits the document's default margins in a separate form. On OK a new Margins object is built
	/// from the form's values, and the entry is saved, recomputed and synced again.
	/// </summary>
	private void btnMarginesy_Click(object sender, EventArgs e)
	{
		frmMarginesy newForm = new frmMarginesy(_PrintDocument.DefaultPageSettings.Margins);
		if ((newForm.ShowDialog() == DialogResult.OK))
		{
			_PrintDocument.DefaultPageSettings.Margins = new Margins(newForm.Margins.Left, newForm.Margins.Right, newForm.Margins.Top, newForm.Margins.Bottom);
			SavePrintSetup();

			cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];
			if ((currWydruk.TypWydruku == enTypWydruku.Stopnie))
			{
				AktualizujListeStopniXL_Print();
			}
			else if ((currWydruk.TypWydruku == enTypWydruku.Policzki))
			{
				AktualizujListePoliczkowXL_Print();
			}
			else if ((currWydruk.TypWydruku == enTypWydruku.Rzut))
			{
				AktualizujRzutXL_Print();
			}

			DoPage();
		}
	}


	/// <summary>
	/// Switches the entry to a fixed scale. The sheet counts are recomputed because splitting now
	/// depends on the scale. With one drawing per page the split controls are enabled at once, and
	/// DoPage then sets them from the full rules.
	/// </summary>
	private void radSkala_Click(object sender, EventArgs e)
	{
		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];
		currWydruk.TrybSkali = enTrybSkaliWydruku.Skala;

		if ((currWydruk.TypWydruku == enTypWydruku.Stopnie))
		{
			AktualizujListeStopniXL_Print();
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Policzki))
		{
			AktualizujListePoliczkowXL_Print();
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Rzut))
		{
			AktualizujRzutXL_Print();
		}

		if ((currWydruk.LiczbaRysunkowNaStrone == 1))
		{
			chkPodzPonadwymWydruk.Enabled = true;
			lblPodzielPonadwymWydruk.Enabled = true;
			cboPodzielPonadwymWydruk.Enabled = true;
		}

		DoPage();
	}

	/// <summary>
	/// Switches the entry to fit-to-page. In this mode every drawing counts as 1 by 1 sheet and the
	/// split controls are disabled.
	/// </summary>
	private void radDopasujDoStrony_Click(object sender, EventArgs e)
	{
		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];
		currWydruk.TrybSkali = enTrybSkaliWydruku.DopasujDoStrony;

		if ((currWydruk.TypWydruku == enTypWydruku.Stopnie))
		{
			AktualizujListeStopniXL_Print();
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Policzki))
		{
			AktualizujListePoliczkowXL_Print();
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Rzut))
		{
			AktualizujRzutXL_Print();
		}

		chkPodzPonadwymWydruk.Enabled = false;
		lblPodzielPonadwymWydruk.Enabled = false;
		cboPodzielPonadwymWydruk.Enabled = false;

		DoPage();
	}

	/// <summary>
	/// Applies a scale picked from the list. Text that does not parse, or parses as 0, is ignored.
	/// A value equal to the stored Skala returns early, which stops the loop with DoPage, since
	/// DoPage sets SelectedItem again.
	/// </summary>
	private void cboSkala_SelectedIndexChanged(object sender, EventArgs e)
	{
		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];

		float f = 0;
		float.TryParse(cboSkala.Text, out f);

		if ((f == 0))
		{
			return;
		}
		else if (currWydruk.Skala == f)
		{
			return;
		}

		currWydruk.Skala = f;

		if ((currWydruk.TypWydruku == enTypWydruku.Stopnie))
		{
			AktualizujListeStopniXL_Print();
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Policzki))
		{
			AktualizujListePoliczkowXL_Print();
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Rzut))
		{
			AktualizujRzutXL_Print();
		}

		DoPage();
	}

	/// <summary>
	/// Return commits typed text. Invalid text puts back the stored scale. A new value is added to
	/// Skale, the list is sorted and the combo is refilled. The entry changes, and DoPage runs,
	/// only when the value differs from the stored scale.
	/// </summary>
	private void cboSkala_KeyDown(object sender, KeyEventArgs e)
	{
		if (cboSkala.Focused)
		{
			if (e.KeyCode == Keys.Return)
			{
				float f = 0;
				float.TryParse(cboSkala.Text, out f);

				if ((f == 0))
				{
					cboSkala.SelectedItem = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex].Skala;
					return;
				}

				bool change = false;
				// Exact float equality decides whether the value is already in the list. For
				// example, 50 matches an existing 50, while 50.5 is added as a new entry.
				foreach (float val in _Data.UstawieniaWydruku.Skale)
				{
					if (val == f)
					{
						change = true;
					}
				}

				if ((change == false))
				{
					_Data.UstawieniaWydruku.Skale.Add(f);
					_Data.UstawieniaWydruku.Skale.Sort();
					Aktualizuj_cboSkala();
				}

				if ((_Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex].Skala != f))
				{
					_Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex].Skala = f;
					DoPage();
				}
			}
		}

	}

	/// <summary>
	/// On leaving, text that does not parse is replaced by the stored scale. A valid but new value
	/// stays in the text without being applied.
	/// </summary>
	private void cboSkala_Leave(object sender, EventArgs e)
	{
		float f = 0;
		float.TryParse(cboSkala.Text, out f);

		if ((f == 0))
		{
			cboSkala.SelectedItem = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex].Skala;
		}
	}

	/// <summary>
	/// Deletes the scale shown in cboSkala from Skale and selects a neighbouring scale. It acts
	/// only when cboSkala has focus and at least two scales remain. A value that is not in the list
	/// is ignored.
	/// </summary>
	private void tsBtnDelete_Click(object sender, EventArgs e)
	{
		if (!cboSkala.Focused)
		{
			return;
		}

		float f = 0;
		float.TryParse(cboSkala.Text, out f);

		if ((f == 0))
		{
			return;
		}

		if ((_Data.UstawieniaWydruku.Skale.Count > 1))
		{
			int i = _Data.UstawieniaWydruku.Skale.IndexOf(f);
			if (i < 0)
			{
				return;
			}
			// The replacement is the entry just before the deleted one, or the first entry when
			// the first was deleted. With Skale [20, 50, 100], deleting 50 gives i = 0, and after
			// removal Skale[0] = 20 is selected. Deleting 20 keeps i = 0, which is 50 after
			// removal.
			if ((i > 0))
			{
				i -= 1;
			}
			_Data.UstawieniaWydruku.Skale.Remove(f);
			_Data.UstawieniaWydruku.Skale.Sort();
			_Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex].Skala = _Data.UstawieniaWydruku.Skale[i];
			Aktualizuj_cboSkala();
			DoPage();
		}
	}

	/// <summary>
	/// Copies the select-all checkbox state to every node and child, then rebuilds the filtered
	/// print list for the current type.
	/// </summary>
	private void chkZaznaczWszystko_Click(object sender, EventArgs e)
	{
		// Setting Checked from code raises AfterCheck with action Unknown, which
		// trvPrintItems_AfterCheck ignores, so there is no per-node recomputation here.
		foreach (TreeNode n in trvPrintItems.Nodes)
		{
			CheckAllRecursive(n);
		}

		// CheckCheckedNodesForDifference returns true, so the refresh button is enabled and
		// focused after every call.
		if (CheckCheckedNodesForDifference())
		{
			btnOdswiezPodglad.Enabled = true;
			btnOdswiezPodglad.Focus();
		}
		else
		{
			btnOdswiezPodglad.Enabled = false;
		}

		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];
		if ((currWydruk.TypWydruku == enTypWydruku.Stopnie))
		{
			AktualizujListeStopni_Ext_Print();
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Policzki))
		{
			AktualizujListePoliczkow_Ext_Print();
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Rzut))
		{
			AktualizujListeArkuszyRzutu_Print();
		}
	}

	/// <summary>
	/// Gives a node and all its descendants the current state of chkZaznaczWszystko.
	/// </summary>
	private void CheckAllRecursive(TreeNode n)
	{
		n.Checked = chkZaznaczWszystko.Checked;

		foreach (TreeNode p in n.Nodes)
		{
			CheckAllRecursive(p);
		}
	}

	/// <summary>
	/// Gives a node and all its descendants the state passed in.
	/// </summary>
	private void SetCheckRecursive(TreeNode n, bool checkState)
	{
		n.Checked = checkState;

		foreach (TreeNode p in n.Nodes)
		{
			SetCheckRecursive(p, checkState);
		}

	}

	private void OdswiezPodglad_Click(object sender, EventArgs e)
	{
		OdswiezPodglad();
	}

	private bool CheckCheckedNodesForDifference()
	{
		return true;
	}

	/// <summary>
	/// Sets the select-all checkbox to true only when every top node and every child is checked. It
	/// stops at the first unchecked one. Setting Checked here does not raise Click, so the nodes
	/// are left as they are.
	/// </summary>
	private void Aktualizuj_chkZaznaczWszystkie()
	{
		bool isBiggerItemUnchecked = false;
		int i;
		int j;
		for (i = 0; i <= (trvPrintItems.Nodes.Count - 1); i++)
		{
			TreeNode n = trvPrintItems.Nodes[i];

			if (!(n.Checked))
			{
				isBiggerItemUnchecked = true;
				break;
			}

			for (j = 0; j <= (n.Nodes.Count - 1); j++)
			{
				if (!(n.Nodes[j].Checked))
				{
					isBiggerItemUnchecked = true;
					break;
				}
			}
			if (isBiggerItemUnchecked)
			{
				break;
			}
		}

		if ((isBiggerItemUnchecked))
		{
			chkZaznaczWszystko.Checked = false;
		}
		else
		{
			chkZaznaczWszystko.Checked = true;
		}
	}

	private void lboxStopnie_MouseUp(object sender, MouseEventArgs e)
	{

	}

	/// <summary>
	/// Invalidating makes the control generate its pages again, which fires BeginPrint, PrintPage
	/// and EndPrint and updates the page total. The refresh button is disabled until something
	/// changes again.
	/// </summary>
	private void OdswiezPodglad()
	{
		PrintPreviewControl1.InvalidatePreview();
		btnOdswiezPodglad.Enabled = false;
	}

	/// <summary>
	/// SelIndex must be updated before LoadPrintSetup and DoPage, since both read the entry at that
	/// index.
	/// </summary>
	private void cboTypWydruku_SelectedIndexChanged(object sender, EventArgs e)
	{
		_Data.UstawieniaWydruku.SelIndex = cboTypWydruku.SelectedIndex;
		LoadPrintSetup();
		DoPage();
	}

	/// <summary>
	/// Opens the project info form with the title and number fields enabled, and regenerates the
	/// preview on OK.
	/// </summary>
	private void btnDaneRysunkowe_Click(object sender, EventArgs e)
	{
		frmProjektInfo newForm = new frmProjektInfo(_Data.myStairProject.ProjektInfo);
		newForm.txtTytulRysunku.Enabled = true;
		newForm.txtNrRysunku.Enabled = true;
		if ((newForm.ShowDialog() == DialogResult.OK))
		{
			OdswiezPodglad();
		}
	}

	/// <summary>
	/// This and the next two handlers store one drawing option in the current entry and regenerate
	/// the preview.
	/// </summary>
	private void chkRamka_Click(object sender, EventArgs e)
	{
		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];
		currWydruk.RysujRamke = chkRamka.Checked;
		OdswiezPodglad();
	}

	private void chkTabliczka_Click(object sender, EventArgs e)
	{
		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];
		currWydruk.RysujTabliczke = chkTabliczka.Checked;
		OdswiezPodglad();
	}

	private void chkParamSchodow_Click(object sender, EventArgs e)
	{
		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];
		currWydruk.RysujSchodyInfo = chkParamSchodow.Checked;
		OdswiezPodglad();
	}

	/// <summary>
	/// Stores the drawings-per-page count for the current entry and recomputes which split controls
	/// can be used and how many sheets each drawing needs.
	/// </summary>
	private void cboLStopniNaStrone_SelectedIndexChanged(object sender, EventArgs e)
	{
		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];
		// The last entry means all items on one page. The count becomes the number of items to
		// print, or 1 when the source list is empty.
		if ((cboPrintItemsNaStrone.SelectedIndex == (cboPrintItemsNaStrone.Items.Count - 1)))
		{ //wszystkie
			if ((currWydruk.TypWydruku == enTypWydruku.Stopnie))
			{
				if ((_Data.ListaStopni_Ext.Count == 0))
				{
					currWydruk.LiczbaRysunkowNaStrone = 1;
				}
				else
				{
					currWydruk.LiczbaRysunkowNaStrone = _Data.ListaStopni_Ext_Print.Count;
				}
			}
			else if ((currWydruk.TypWydruku == enTypWydruku.Policzki))
			{
				if ((_Data.ListaPoliczkow_Ext.Count == 0))
				{
					currWydruk.LiczbaRysunkowNaStrone = 1;
				}
				else
				{
					currWydruk.LiczbaRysunkowNaStrone = _Data.ListaPoliczkow_Ext_Print.Count;
				}
			}
			else if ((currWydruk.TypWydruku == enTypWydruku.Podstopnie))
			{
				if ((_Data.ListaPodstopni_Ext.Count == 0))
				{
					currWydruk.LiczbaRysunkowNaStrone = 1;
				}
				else
				{
					currWydruk.LiczbaRysunkowNaStrone = _Data.ListaPodstopni_Ext.Count;
				}
			}
		}
		else
		{
			// The numeric entries were added as ints, so this conversion gives the chosen count
			// directly.
			currWydruk.LiczbaRysunkowNaStrone = Convert.ToInt32(cboPrintItemsNaStrone.SelectedItem);
		}


		// Splitting is possible only with one drawing per page in scale mode. Any other count
		// disables the split controls.
		if ((currWydruk.LiczbaRysunkowNaStrone == 1))
		{
			if ((currWydruk.TrybSkali == enTrybSkaliWydruku.Skala))
			{
				chkPodzPonadwymWydruk.Enabled = true;
				lblPodzielPonadwymWydruk.Enabled = true;
				cboPodzielPonadwymWydruk.Enabled = true;
			}
			else
			{
				chkPodzPonadwymWydruk.Enabled = false;
				lblPodzielPonadwymWydruk.Enabled = false;
				cboPodzielPonadwymWydruk.Enabled = false;
			}
		}
		else
		{
			chkPodzPonadwymWydruk.Enabled = false;
			lblPodzielPonadwymWydruk.Enabled = false;
			cboPodzielPonadwymWydruk.Enabled = false;
		}

		if ((currWydruk.TypWydruku == enTypWydruku.Stopnie))
		{
			AktualizujListeStopniXL_Print();
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Policzki))
		{
			AktualizujListePoliczkowXL_Print();
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Rzut))
		{
			AktualizujRzutXL_Print();
		}

		OdswiezPodglad();
	}

	/// <summary>
	/// Works out how many rows and columns of sheets the Rzut drawing needs at the current scale,
	/// then rebuilds the sheet list and tree. When splitting does not apply, both counts are 0 and
	/// the sheet list ends up empty.
	/// </summary>
	private void AktualizujRzutXL_Print()
	{
		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];
		float Hpix = 0, Wpix = 0;
		int Columns;
		int Rows;
		float H, W;

		_Data.RzutXL = new cWydrukXL(0);
		// The drawing is not split when splitting is off, when there is more than one drawing per
		// page, or in fit-to-page mode.
		if ((!(currWydruk.PodzielPonadwymWydruk)) | (!(currWydruk.LiczbaRysunkowNaStrone == 1)) | currWydruk.TrybSkali == enTrybSkaliWydruku.DopasujDoStrony)
		{
			_Data.RzutXL.Rows = 0;
			_Data.RzutXL.Columns = 0;
		}
		else
		{
			System.Drawing.Printing.PageSettings mypagesettings = currWydruk.Document.DefaultPageSettings;
			// The printable area is the page bounds minus the four margins. For a width of 850
			// with 100 on each side, strona.Width is 650.
			RectangleF strona = new RectangleF(mypagesettings.Bounds.X + mypagesettings.Margins.Left, mypagesettings.Bounds.Y + mypagesettings.Margins.Top, mypagesettings.Bounds.Width - (mypagesettings.Margins.Left + mypagesettings.Margins.Right), mypagesettings.Bounds.Height - (mypagesettings.Margins.Top + mypagesettings.Margins.Bottom));

			// The usable size is reduced by twice the entry's LineHeight, so with LineHeight 10
			// the width 650 becomes 630.
			W = strona.Width - (2 * currWydruk.LineHeight);
			H = strona.Height - (2 * currWydruk.LineHeight);

			// Turns the entry's scale into a multiplier: Skala 50 gives 1/50 * 39.37008, about
			// 0.787.
			float skala_Mul = (1 / currWydruk.Skala) * 39.37008f;

			SizeF[] drawingSize = _Data.GetDrawingSize_Rzut();
			// The drawing's first size scaled by skala_Mul, plus twice its second size divided by
			// 2.54, gives the total to fit onto sheets.
			Wpix = (drawingSize[0].Width * skala_Mul) + (2 * drawingSize[1].Width / 2.54f);
			Hpix = (drawingSize[0].Height * skala_Mul) + (2 * drawingSize[1].Height / 2.54f);

			// A ceiling division on rounded values. With Wpix 1400 and W 630, 1400 / 630 = 2, and
			// since 1400 % 630 = 140 is not zero, 3 columns are used. An exact multiple such as
			// 1260 stays at 2.
			Columns = (int)Math.Round(Wpix) / (int)(Math.Round(W));
			if (!((System.Convert.ToDouble(Wpix) % W) == 0))
			{
				Columns += 1;
			}

			Rows = (int)Math.Round(Hpix) / (int)(Math.Round(H));
			if (!((System.Convert.ToDouble(Hpix) % H) == 0))
			{
				Rows += 1;
			}

			_Data.RzutXL.Rows = Rows;
			_Data.RzutXL.Columns = Columns;
		}
		// Rebuilds the sheet names and the tree from the counts just set.
		AktualizujListeArkuszyRzutu(_Data.RzutXL);
	}

	/// <summary>
	/// Builds one cWydrukXL per entry of ListaStopni_Ext, holding that item's sheet grid. It then
	/// rebuilds the tree children and the filtered print list. The list is cleared first, so its
	/// indexes match ListaStopni_Ext and the tree's top nodes.
	/// </summary>
	private void AktualizujListeStopniXL_Print()
	{
		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];
		float Hpix = 0, Wpix = 0;
		int easyCol;
		int easyRow;
		float H, W;
		string line;
		string[] parameters;
		string[] delimiter = {
			"#"
		};

		_Data.ListaStopniXL_Print.Clear();

		// Every item gets 1 by 1 when splitting does not apply, which
		// AktualizujTreeViewListyStopni then shows as having no child sheets.
		if ((!(currWydruk.PodzielPonadwymWydruk)) | (!(currWydruk.LiczbaRysunkowNaStrone == 1)) | currWydruk.TrybSkali == enTrybSkaliWydruku.DopasujDoStrony)
		{
			for (int i = 0; (i <= (_Data.ListaStopni_Ext.Count - 1)); i++)
			{
				line = _Data.ListaStopni_Ext[i];
				parameters = line.Split(delimiter, StringSplitOptions.None);
				// The first '#' field of each line must parse as an int, and it becomes the
				// cWydrukXL number. Any other text throws a FormatException.
				_Data.ListaStopniXL_Print.Add(new cWydrukXL(Int32.Parse(parameters[0])));

				_Data.ListaStopniXL_Print[_Data.ListaStopniXL_Print.Count - 1].Rows = 1;
				_Data.ListaStopniXL_Print[_Data.ListaStopniXL_Print.Count - 1].Columns = 1;
			}
		}
		else
		{
			System.Drawing.Printing.PageSettings mypagesettings = currWydruk.Document.DefaultPageSettings;
			RectangleF strona = new RectangleF(mypagesettings.Bounds.X + mypagesettings.Margins.Left, mypagesettings.Bounds.Y + mypagesettings.Margins.Top, mypagesettings.Bounds.Width - (mypagesettings.Margins.Left + mypagesettings.Margins.Right), mypagesettings.Bounds.Height - (mypagesettings.Margins.Top + mypagesettings.Margins.Bottom));

			W = strona.Width - (2 * currWydruk.LineHeight);
			H = strona.Height - (2 * currWydruk.LineHeight);

			float skala_Mul = (1 / currWydruk.Skala) * 39.37008f;

			for (int i = 0; (i <= (_Data.ListaStopni_Ext.Count - 1)); i++)
			{
				SizeF[] drawingSize = _Data.GetDrawingSize_Stopien(i);
				Wpix = (drawingSize[0].Width * skala_Mul) + (2 * drawingSize[1].Width / 2.54f);
				Hpix = (drawingSize[0].Height * skala_Mul) + (2 * drawingSize[1].Height / 2.54f);

				line = _Data.ListaStopni_Ext[i];
				parameters = line.Split(delimiter, StringSplitOptions.None);
				_Data.ListaStopniXL_Print.Add(new cWydrukXL(Int32.Parse(parameters[0])));

				// Same ceiling division as for Rzut, applied to each item's own size.
				easyCol = (int)Math.Round(Wpix) / (int)(Math.Round(W));
				easyRow = (int)Math.Round(Hpix) / (int)(Math.Round(H));
				if (!((System.Convert.ToDouble(Wpix) % W) == 0))
				{
					easyCol += 1;
				}
				if (!((System.Convert.ToDouble(Hpix) % H) == 0))
				{
					easyRow += 1;
				}

				_Data.ListaStopniXL_Print[_Data.ListaStopniXL_Print.Count - 1].Rows = easyRow;
				_Data.ListaStopniXL_Print[_Data.ListaStopniXL_Print.Count - 1].Columns = easyCol;
			}

		}

		AktualizujTreeViewListyStopni();
	}

	/// <summary>
	/// Same steps as AktualizujListeStopniXL_Print for the ListaPoliczkow lists. The size here is
	/// measured with a Graphics made from this form and its client rectangle.
	/// </summary>
	private void AktualizujListePoliczkowXL_Print()
	{
		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];
		float Hpix = 0, Wpix = 0;
		int easyCol;
		int easyRow;
		float H, W;
		string line;
		string[] parameters;
		string[] delimiter = {
			"#"
		};

		_Data.ListaPoliczkowXL_Print.Clear();

		if ((!(currWydruk.PodzielPonadwymWydruk)) | (!(currWydruk.LiczbaRysunkowNaStrone == 1)) | currWydruk.TrybSkali == enTrybSkaliWydruku.DopasujDoStrony)
		{
			for (int i = 0; (i <= (_Data.ListaPoliczkow_Ext.Count - 1)); i++)
			{
				line = _Data.ListaPoliczkow_Ext[i];
				parameters = line.Split(delimiter, StringSplitOptions.None);
				_Data.ListaPoliczkowXL_Print.Add(new cWydrukXL(Int32.Parse(parameters[0])));

				_Data.ListaPoliczkowXL_Print[_Data.ListaPoliczkowXL_Print.Count - 1].Rows = 1;
				_Data.ListaPoliczkowXL_Print[_Data.ListaPoliczkowXL_Print.Count - 1].Columns = 1;
			}
		}
		else
		{
			System.Drawing.Printing.PageSettings mypagesettings = currWydruk.Document.DefaultPageSettings;
			RectangleF strona = new RectangleF(mypagesettings.Bounds.X + mypagesettings.Margins.Left, mypagesettings.Bounds.Y + mypagesettings.Margins.Top, mypagesettings.Bounds.Width - (mypagesettings.Margins.Left + mypagesettings.Margins.Right), mypagesettings.Bounds.Height - (mypagesettings.Margins.Top + mypagesettings.Margins.Bottom));

			W = strona.Width - (2 * currWydruk.LineHeight);
			H = strona.Height - (2 * currWydruk.LineHeight);

			float skala_Mul = (1 / currWydruk.Skala) * 39.37008f;

			for (int i = 0; (i <= (_Data.ListaPoliczkow_Ext.Count - 1)); i++)
			{
				// A new Graphics is made from the form for each item and passed to the size
				// measurement.
				Graphics g = this.CreateGraphics();
				SizeF[] drawingSize = _Data.GetDrawingSize_PoliczekPrint(this.ClientRectangle, g, i);
				Wpix = drawingSize[0].Width * skala_Mul + 2 * drawingSize[1].Width / 2.54f;
				Hpix = drawingSize[0].Height * skala_Mul + 2 * drawingSize[1].Height / 2.54f;

				line = _Data.ListaPoliczkow_Ext[i];
				parameters = line.Split(delimiter, StringSplitOptions.None);
				_Data.ListaPoliczkowXL_Print.Add(new cWydrukXL(Int32.Parse(parameters[0])));

				easyCol = (int)Math.Round(Wpix) / (int)(Math.Round(W));
				easyRow = (int)Math.Round(Hpix) / (int)(Math.Round(H));
				if (!((System.Convert.ToDouble(Wpix) % W) == 0))
				{
					easyCol += 1;
				}

				if (!((System.Convert.ToDouble(Hpix) % H) == 0))
				{
					easyRow += 1;
				}

				_Data.ListaPoliczkowXL_Print[_Data.ListaPoliczkowXL_Print.Count - 1].Rows = easyRow;
				_Data.ListaPoliczkowXL_Print[_Data.ListaPoliczkowXL_Print.Count - 1].Columns = easyCol;
			}

		}

		AktualizujTreeViewListyPoliczkow();
	}

	/// <summary>
	/// Gives each top node one child per sheet when its grid is larger than 1 by 1, then rebuilds
	/// the print list from the ticks. Node i is addressed by the index of ListaStopniXL_Print, so
	/// the tree must already have at least that many top nodes.
	/// </summary>
	private void AktualizujTreeViewListyStopni()
	{
		string line;
		string[] parameters;
		string[] delimiter = {
			"#"
		};
		string txtColumn;
		cWydrukXL drukStopni;
		int i;
		int j;
		int k;

		trvPrintItems.BeginUpdate();
		for (i = 0; (i <= (_Data.ListaStopniXL_Print.Count - 1)); i++)
		{
			drukStopni = _Data.ListaStopniXL_Print[i];
			// Old sheet children are removed first, so an item that drops back to 1 by 1 has no
			// children.
			trvPrintItems.Nodes[i].Nodes.Clear();
			if ((drukStopni.Rows > 1) | (drukStopni.Columns > 1))
			{
				for (j = 0; (j <= (drukStopni.Rows - 1)); j++)
				{
					for (k = 0; (k <= (drukStopni.Columns - 1)); k++)
					{
						line = _Data.ListaStopni_Ext[i];
						parameters = line.Split(delimiter, StringSplitOptions.None);
						txtColumn = Conversions.ToString(Int32.Parse(parameters[0]));

						// Child names are the item number, then row and column counted from one.
						// Item 7 on 2 by 2 sheets gives 7.1.1, 7.1.2, 7.2.1 and 7.2.2.
						string txtNr = (txtColumn + "." + (j + 1).ToString() + "." + (k + 1).ToString());
						trvPrintItems.Nodes[i].Nodes.Add(txtNr);
						// A new child is ticked when its parent is ticked, so a selected item
						// stays fully selected after recomputation.
						if (trvPrintItems.Nodes[i].Checked)
						{
							trvPrintItems.Nodes[i].Nodes[trvPrintItems.Nodes[i].Nodes.Count - 1].Checked = true;
						}
					}
				}
			}
		}
		// BeginUpdate and EndUpdate wrap the changes so the tree redraws once.
		trvPrintItems.EndUpdate();
		trvPrintItems.ExpandAll();

		AktualizujListeStopni_Ext_Print();
	}

	/// <summary>
	/// Same steps as AktualizujTreeViewListyStopni, for the Policzki lists.
	/// </summary>
	private void AktualizujTreeViewListyPoliczkow()
	{
		string line;
		string[] parameters;
		string[] delimiter = {
			"#"
		};
		cWydrukXL drukPol;
		string txtColumn;
		int i;
		int j;
		int k;

		trvPrintItems.BeginUpdate();
		for (i = 0; (i <= (_Data.ListaPoliczkowXL_Print.Count - 1)); i++)
		{
			drukPol = _Data.ListaPoliczkowXL_Print[i];
			trvPrintItems.Nodes[i].Nodes.Clear();
			if ((drukPol.Rows > 1) | (drukPol.Columns > 1))
			{
				for (j = 0; (j <= (drukPol.Rows - 1)); j++)
				{
					for (k = 0; (k <= (drukPol.Columns - 1)); k++)
					{
						line = _Data.ListaPoliczkow_Ext[i];
						parameters = line.Split(delimiter, StringSplitOptions.None);
						txtColumn = Conversions.ToString(Int32.Parse(parameters[0]));

						string txtNr = (txtColumn + "." + (j + 1).ToString() + "." + (k + 1).ToString());
						trvPrintItems.Nodes[i].Nodes.Add(txtNr);
						if (trvPrintItems.Nodes[i].Checked)
						{
							trvPrintItems.Nodes[i].Nodes[trvPrintItems.Nodes[i].Nodes.Count - 1].Checked = true;
						}
					}
				}
			}
		}
		trvPrintItems.EndUpdate();
		trvPrintItems.ExpandAll();

		AktualizujListePoliczkow_Ext_Print();
	}

	/// <summary>
	/// Rebuilds the whole tree as a flat, fully ticked list of Rzut sheet names, then rebuilds the
	/// list of sheets to print.
	/// </summary>
	private void AktualizujTreeViewRzutXL()
	{
		trvPrintItems.BeginUpdate();
		trvPrintItems.Nodes.Clear();
		for (int a = 0; (a <= (_Data.ListaArkuszyRzutu.Count - 1)); a++)
		{
			trvPrintItems.Nodes.Add(_Data.ListaArkuszyRzutu[a]);
			trvPrintItems.Nodes[trvPrintItems.Nodes.Count - 1].Checked = true;
		}
		trvPrintItems.EndUpdate();
		trvPrintItems.ExpandAll();

		AktualizujListeArkuszyRzutu_Print();
	}

	/// <summary>
	/// Fills ListaArkuszyRzutu with "row.column" names counted from one, row by row: 2 rows by 3
	/// columns give 1.1, 1.2, 1.3, 2.1, 2.2, 2.3. Zero rows or columns leave it empty.
	/// </summary>
	private void AktualizujListeArkuszyRzutu(cWydrukXL rzutXL)
	{
		_Data.ListaArkuszyRzutu.Clear();
		if (rzutXL.Rows > 0 & rzutXL.Columns > 0)
		{
			for (int i = 0; (i <= (rzutXL.Rows - 1)); i++)
			{
				for (int j = 0; (j <= (rzutXL.Columns - 1)); j++)
				{
					string nrArkusza = (i + 1) + "." + (j + 1);
					_Data.ListaArkuszyRzutu.Add(nrArkusza);
				}
			}
		}

		AktualizujTreeViewRzutXL();
	}

	/// <summary>
	/// Collects the names of the ticked top nodes as the Rzut sheets to print.
	/// </summary>
	private void AktualizujListeArkuszyRzutu_Print()
	{
		_Data.ListaArkuszyRzutu_Print.Clear();
		for (int i = 0; (i <= (trvPrintItems.Nodes.Count - 1)); i++)
		{
			TreeNode n = trvPrintItems.Nodes[i];
			if ((n.Checked))
			{
				_Data.ListaArkuszyRzutu_Print.Add(n.Text);
			}
		}
	}

	/// <summary>
	/// Rebuilds ListaStopni_Ext_Print from the tree. Tree node i matches ListaStopni_Ext[i].
	/// </summary>
	private void AktualizujListeStopni_Ext_Print()
	{
		_Data.ListaStopni_Ext_Print.Clear();
		string line;
		string[] parameters;
		TreeNode n;
		string[] delimiter = {
			"#"
		};
		int i;
		for (i = 0; (i <= (trvPrintItems.Nodes.Count - 1)); i++)
		{
			n = trvPrintItems.Nodes[i];
			// For a split item, each ticked child adds a copy of the source line with its first
			// field replaced by the child name. "7#a#b#c" with child 7.1.2 becomes "7.1.2#a#b#c".
			// Only the first four fields are kept, and a line with fewer than four fields throws.
			if ((n.Nodes.Count > 0))
			{
				foreach (TreeNode nn in n.Nodes)
				{
					if ((nn.Checked))
					{
						line = _Data.ListaStopni_Ext[i];
						parameters = line.Split(delimiter, StringSplitOptions.None);
						parameters[0] = nn.Text;

						line = parameters[0] + "#" + parameters[1] + "#" + parameters[2] + "#" + parameters[3];
						_Data.ListaStopni_Ext_Print.Add(line);
					}
				}
			}
			else if ((n.Checked))
			{
				// An item without child sheets is printed from its original line when its node is
				// ticked.
				_Data.ListaStopni_Ext_Print.Add(_Data.ListaStopni_Ext[i]);
			}
		}
	}

	/// <summary>
	/// Same steps as AktualizujListeStopni_Ext_Print, for the ListaPoliczkow lists.
	/// </summary>
	private void AktualizujListePoliczkow_Ext_Print()
	{
		_Data.ListaPoliczkow_Ext_Print.Clear();
		string line;
		string[] parameters;
		TreeNode n;
		string[] delimiter = {
			"#"
		};
		int i;
		for (i = 0; (i <= (trvPrintItems.Nodes.Count - 1)); i++)
		{
			n = trvPrintItems.Nodes[i];
			if ((n.Nodes.Count > 0))
			{
				foreach (TreeNode nn in n.Nodes)
				{
					if ((nn.Checked))
					{
						line = _Data.ListaPoliczkow_Ext[i];
						parameters = line.Split(delimiter, StringSplitOptions.None);
						parameters[0] = nn.Text;

						line = parameters[0] + "#" + parameters[1] + "#" + parameters[2] + "#" + parameters[3];
						_Data.ListaPoliczkow_Ext_Print.Add(line);
					}
				}
			}
			else if ((n.Checked))
			{
				_Data.ListaPoliczkow_Ext_Print.Add(_Data.ListaPoliczkow_Ext[i]);
			}
		}
	}

	private void chkPodzPonadwymWydruk_Click(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Keeps parent and child ticks consistent after a user click, then rebuilds the print list for
	/// the current type.
	/// </summary>
	private void trvPrintItems_AfterCheck(object sender, TreeViewEventArgs e)
	{
		// Changes made from code arrive with action Unknown and return here. This is also what
		// stops the child and parent assignments below from calling this handler again
		// recursively.
		if ((e.Action == TreeViewAction.Unknown))
		{
			return;
		}

		//sprawdza podpunkty
		if ((e.Node.Level == 0))
		{
			// Ticking or unticking a top node gives all of its sheet children the same state.
			foreach (TreeNode n in e.Node.Nodes)
			{
				n.Checked = e.Node.Checked;
			}
		}
		else if ((e.Node.Level == 1))
		{
			// Ticking a sheet ticks its parent. Unticking one clears the parent only when no
			// sibling sheet is still ticked.
			if ((e.Node.Checked))
			{
				e.Node.Parent.Checked = true;
			}
			else
			{
				bool atLeastOneIsChecked = false;
				foreach (TreeNode n in e.Node.Parent.Nodes)
				{
					if (n.Checked)
					{
						atLeastOneIsChecked = true;
						break;
					}
				}
				if ((atLeastOneIsChecked == false))
				{
					e.Node.Parent.Checked = false;
				}
			}
		}

		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];
		if ((currWydruk.TypWydruku == enTypWydruku.Stopnie))
		{
			AktualizujListeStopni_Ext_Print();
			Aktualizuj_chkZaznaczWszystkie();
			btnOdswiezPodglad.Enabled = true;

			// When the per-page combo is on its last entry, the per-page count follows the number
			// of ticked items, with 1 for an empty selection.
			if ((cboPrintItemsNaStrone.SelectedIndex == (cboPrintItemsNaStrone.Items.Count - 1)))
			{
				if ((_Data.ListaStopni_Ext_Print.Count == 0))
				{
					currWydruk.LiczbaRysunkowNaStrone = 1;
				}
				else
				{
					currWydruk.LiczbaRysunkowNaStrone = _Data.ListaStopni_Ext_Print.Count;
				}
			}
			else
			{
				currWydruk.LiczbaRysunkowNaStrone = Convert.ToInt32(cboPrintItemsNaStrone.SelectedItem);
			}
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Policzki))
		{
			AktualizujListePoliczkow_Ext_Print();
			Aktualizuj_chkZaznaczWszystkie();
			btnOdswiezPodglad.Enabled = true;

			if ((cboPrintItemsNaStrone.SelectedIndex == (cboPrintItemsNaStrone.Items.Count - 1)))
			{
				if ((_Data.ListaPoliczkow_Ext_Print.Count == 0))
				{
					currWydruk.LiczbaRysunkowNaStrone = 1;
				}
				else
				{
					currWydruk.LiczbaRysunkowNaStrone = _Data.ListaPoliczkow_Ext_Print.Count;
				}
			}
			else
			{
				currWydruk.LiczbaRysunkowNaStrone = Convert.ToInt32(cboPrintItemsNaStrone.SelectedItem);
			}
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Rzut))
		{
			AktualizujListeArkuszyRzutu_Print();
			Aktualizuj_chkZaznaczWszystkie();
			btnOdswiezPodglad.Enabled = true;
		}
	}

	private void chkPodzPonadwymWydruk_EnabledChanged(object sender, EventArgs e)
	{
	}

	/// <summary>
	/// Runs whenever DoPage or the per-page handler changes this combo's Enabled state, so the
	/// dependent checkboxes follow at once.
	/// </summary>
	private void cboPodzielPonadwymWydruk_EnabledChanged(object sender, EventArgs e)
	{
		SetOpcejWydrukuEnabled();
	}


	/// <summary>
	/// Stores the split flag from the combo (index 1 means on). It then recomputes the sheet counts
	/// and runs DoPage. DoPage sets the same index, so this handler is not fired again.
	/// </summary>
	private void cboPodzielPonadwymWydruk_SelectedIndexChanged(object sender, EventArgs e)
	{
		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];
		if ((cboPodzielPonadwymWydruk.SelectedIndex == 1))
		{
			currWydruk.PodzielPonadwymWydruk = true;
		}
		else
		{
			currWydruk.PodzielPonadwymWydruk = false;
		}

		SetOpcejWydrukuEnabled();

		if ((currWydruk.TypWydruku == enTypWydruku.Stopnie))
		{
			AktualizujListeStopniXL_Print();
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Policzki))
		{
			AktualizujListePoliczkowXL_Print();
		}
		else if ((currWydruk.TypWydruku == enTypWydruku.Rzut))
		{
			AktualizujRzutXL_Print();
		}
		DoPage();
		OdswiezPodglad();
	}

	/// <summary>
	/// This and the next handler store one Zestawienia option in the current entry and regenerate
	/// the preview.
	/// </summary>
	private void chkDrukujOpis_Click(object sender, EventArgs e)
	{
		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];
		currWydruk.DrukujOpis = chkDrukujOpis.Checked;
		OdswiezPodglad();
	}

	private void chkDrukujLegende_Click(object sender, EventArgs e)
	{
		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];
		currWydruk.DrukujLegende = chkDrukujLegende.Checked;
		OdswiezPodglad();
	}

	/// <summary>
	/// Sets both the live view mode and the one remembered for printing. When splitting is on the
	/// sheet counts are recomputed, since the measured size depends on the view mode.
	/// </summary>
	private void radWidokPol_Std_Click(object sender, EventArgs e)
	{
		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];
		_Data.PoliczekAdvView = false;
		_Data.PoliczekAdvView_PrintBcp = false;

		if ((currWydruk.PodzielPonadwymWydruk))
		{
			AktualizujListePoliczkowXL_Print();
			DoPage();
		}
		OdswiezPodglad();
	}

	/// <summary>
	/// Same as radWidokPol_Std_Click, with the other view mode.
	/// </summary>
	private void radWidokPol_Opt_Click(object sender, EventArgs e)
	{
		cWydruk currWydruk = _Data.UstawieniaWydruku.Wydruki[_Data.UstawieniaWydruku.SelIndex];
		_Data.PoliczekAdvView = true;
		_Data.PoliczekAdvView_PrintBcp = true;

		if ((currWydruk.PodzielPonadwymWydruk))
		{
			AktualizujListePoliczkowXL_Print();
			DoPage();
		}
		OdswiezPodglad();
	}
	#endregion

	#region CLASSES


	/// <summary>
	/// Managed copy of the native PRINTDLG structure. The fields follow its order for sequential
	/// marshalling. It is a class, so PrintDlg receives a pointer and the [In, Out] marshalling
	/// copies the dialog's results back into these fields.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 1), System.Runtime.InteropServices.ComVisibleAttribute(false)]
	public class cPRINTDLG
	{
		public int lStructSize;
		public IntPtr hwndOwner;
		public IntPtr hDevMode;
		public IntPtr hDevNames;
		public IntPtr hDC;
		public int Flags;
		public short nFromPage;
		public short nToPage;
		public short nMinPage;
		public short nMaxPage;
		public short nCopies;
		public IntPtr hInstance;
		public IntPtr lCustData;
		public IntPtr lpfnPrintHook;
		public IntPtr lpfnSetupHook;
		public IntPtr lpPrintTemplateName;
		public IntPtr lpSetupTemplateName;
		public IntPtr hPrintTemplate;
		public IntPtr hSetupTemplate;
	}
	#endregion

	#region Delegates

	/// <summary>
	/// Delegate type for a call with no arguments that returns a DialogResult.
	/// </summary>
	public delegate DialogResult ShowThePrintDialog();
	#endregion

}
}
