/*
 * Shows and edits the parameters of a curved stair held in a shared Schody2D object. DoPage copies
 * the data into the drawing labels, numeric fields, info boxes and lock buttons. When the user
 * changes a field or checkbox, its handler writes the value straight back to the data and raises
 * Changed. The lock buttons store which group of fields is held fixed and then rerun DoPage.
 * SetData only swaps the object, so the host must call DoPage afterwards for the controls to show
 * the new values.
 */
using System;
using System.Windows.Forms;

using SP_Data;
using GarbeLor;
using SP_Presentation;

namespace SP_Forms
{
/// <summary>
/// Docked parameter panel for a curved stair. Every use of data casts it to SP_Data.Schody_O, so
/// any other Schody2D makes DoPage and the handlers throw InvalidCastException.
/// </summary>
public class frmPropsKonstr_O : Form, IDockableForm
{
	#region  ITEM PROPERTIES
	
	// ******************************************************************************************
	// ITEM PROPERTIES
	// ******************************************************************************************
	
	private Schody2D data;
	
	/// <summary>
	/// Returns the reference given to the constructor or to the most recent SetData, whichever came
	/// last.
	/// </summary>
	public GarbeLor.Schody2D GetData()
	{
		return this.data;
	}
	
	/// <summary>
	/// Nothing on this form is refreshed here. The numeric fields keep showing the previous
	/// object's values until DoPage runs.
	/// </summary>
	public void SetData(GarbeLor.Schody2D value)
	{
		this.data = value;
		
		// Each docked form gets the same data object. An exception from one form is swallowed so
		// the others still receive it.
		foreach (Form frmSub in this.liDockedForms)
		{
			try
			{
				((IDockableForm) frmSub).SetData(value);
			}
			catch
			{
			}
		}
	}
	
	#endregion
	
	#region  DOCKABLE FORM :: CODE
	
	// ******************************************************************************************
	// DOCKABLE FORM :: CODE
	// ******************************************************************************************
	
	private System.Collections.Generic.List<Form> liDockedForms = new System.Collections.Generic.List<Form>();
	
	private System.Collections.Generic.List<System.Drawing.Size> liDockedFormsDefSizes = new System.Collections.Generic.List<System.Drawing.Size>();
	
	private System.Drawing.Size myDefaultSize;
	
	/// <summary>
	/// The size is captured once in the constructor, so a later resize by the user does not change
	/// what this returns.
	/// </summary>
	public System.Drawing.Size GetDefaultSize()
	{
		return this.myDefaultSize;
	}
	
	/// <summary>
	/// Returns the caption set in InitializeComponent, "Parametry - Typ O", unless something
	/// changes Text later.
	/// </summary>
	public string GetDefaultName()
	{
		return this.Text;
	}
	
	/// <summary>
	/// InitializeComponent must run first because it creates every control. DoPage is not called
	/// here, so the fields keep their designer values (1 for tread width and both angles, 0
	/// elsewhere) until the host calls DoPage.
	/// </summary>
	public frmPropsKonstr_O(GarbeLor.Schody2D myData) : base()
	{
		//this call is required by the Windows Form Designer
		InitializeComponent();
		this.data = myData;
		// Taken after InitializeComponent, so this is the designer size. With no border it matches
		// the 282 x 509 client area.
		this.myDefaultSize = this.Size;
	}
	
	
	/// <summary>
	/// Loading does not fill the controls, so showing the form alone leaves the designer values in
	/// place.
	/// </summary>
	private void frmPropsKonstr_Load(object sender, EventArgs e)
	{
	}

	
	/// <summary>
	/// The explicit interface member forwards to the private DoPage so the lock buttons can reuse
	/// it.
	/// </summary>
	void IDockableForm.DoPage()
	{
		DoPage();
	}
	
	private void DoPage()
	{
		// This sets a fixed orange background on the Sz label of the drawing each refresh. The
		// other drawing labels keep their designer colours.
		this.lblRys_Sz.BackColor = System.Drawing.Color.FromArgb(255, 204, 153);
		// Index 0 of imageListParamsO is the drawing for WSTECZNY and index 1 for NAPRZOD. The
		// labels are moved onto the matching spots of that drawing. Any other direction keeps the
		// previous image and label positions.
		switch (this.data.KierunekBiegu)
		{
			// Prawoskretne puts Ks at x 30 and Rz at x 192, while Lewoskretne moves them to x 234
			// and x 74. The labels therefore switch sides together with the drawing.
			case GarbeLor.enKierunekBiegu.Prawoskretne:
				this.picPramsO.Image = this.imageListParamsO.Images[0];
				this.lblRys_Ks.Location = new System.Drawing.Point(30, 96);
				this.lblRys_Lz.Location = new System.Drawing.Point(78, 148);
				this.lblRys_Rz.Location = new System.Drawing.Point(192, 88);
				this.lblRys_Rw.Location = new System.Drawing.Point(128, 137);
				break;
			case GarbeLor.enKierunekBiegu.Lewoskretne:
				this.picPramsO.Image = this.imageListParamsO.Images[1];
				this.lblRys_Ks.Location = new System.Drawing.Point(234, 96);
				this.lblRys_Lz.Location = new System.Drawing.Point(188, 148);
				this.lblRys_Rz.Location = new System.Drawing.Point(74, 88);
				this.lblRys_Rw.Location = new System.Drawing.Point(133, 137);
				break;
		}
		// Setting Value raises ValueChanged, but the handlers return unless their control has
		// focus, so this refresh never writes back or raises Changed. Each value must lie within
		// its control's range (0 to 1000000 for lengths, 0 to 360 for angles), or the Value setter
		// throws.
		this.numPromienWewn.Value = (decimal) ((SP_Data.Schody_O) this.data).PromienWewn;
		// The explicit float-to-decimal cast throws OverflowException for NaN or infinity before
		// the control's range is checked.
		this.numPromienZewn.Value = (decimal) ((SP_Data.Schody_O) this.data).PromienZewn;
		this.numSzerStopniaZabiegowego.Value = (decimal) ((SP_Data.Schody_O) this.data).SzerStopniaWachlarzowego;
		this.numOdlegloscOdWewnPoliczka.Value = (decimal) ((SP_Data.Schody_O) this.data).OdstepOdWewnPoliczka;
		
		// Both angle fields are written here even when the Katy lock disables them, so a locked
		// field still shows the model's current value.
		this.numKatSchodow.Value = (decimal) ((SP_Data.Schody_O) this.data).KatSchodow;
		this.numKatStopnia.Value = (decimal) ((SP_Data.Schody_O) this.data).KatStopnia;
		
		float f2hsWach = ((SP_Data.Schody_O) this.data).Regula2hsWachlarz;
		// The bounds are inclusive: 60.00 and 65.00 show green, while 59.99 or 65.01 show red.
		if (f2hsWach < 60 || f2hsWach > 65)
		{
			this.txt2hsWachlarz.ForeColor = System.Drawing.Color.Red;
		}
		else
		{
			this.txt2hsWachlarz.ForeColor = System.Drawing.Color.Green;
		}
		// F2 formats with the current culture, so the decimal separator follows the user's locale.
		this.txt2hsWachlarz.Text = string.Format("{0:F2}", f2hsWach);
		
		// Unlike the other info values this is an editable spin box with one decimal place. It
		// reads InfoOdlegloscOdWewnPoliczka, a different property from the OdstepOdWewnPoliczka
		// field above.
		this.numInfoOdlOdWewnPoliczka_O.Value = 
			(decimal) ((SP_Data.Schody_O) this.data).InfoOdlegloscOdWewnPoliczka;

		// This fires TextChanged, which appends the unit. For example, "27,50" becomes "27,50 cm".
		this.txtInfoSzerStopniaZab.Text = string.Format("{0:F2}", ((SP_Data.Schody_O) this.data).InfoSzerStopnia);

		// txtInfo2hs gets " cm" appended by its own TextChanged handler, so "63,40" is shown as
		// "63,40 cm".
		this.txtInfo2hs.Text = string.Format("{0:F2}", ((SP_Data.Schody_O) this.data).InfoRegula2hs);
		// The arc lengths use one decimal place and get no unit, because these two boxes have no
		// TextChanged handler.
		this.txtInfoDlugLukuWewn.Text = string.Format("{0:F1}", ((SP_Data.Schody_O) this.data).InfoDlugoscLukuWewn);
		this.txtInfoDlugLukuZewn.Text = string.Format("{0:F1}", ((SP_Data.Schody_O) this.data).InfoDlugoscLukuZewn);
		// Setting Checked in code does not raise Click, so refreshing the checkboxes never writes
		// back to the data or raises Changed.
		this.chkPokazSciezkeBiegu.Checked = ((SP_Data.Schody_O) this.data).PokazSciezkeBiegu;
		this.chkPokazSciezkeBiegu_Info.Checked = ((SP_Data.Schody_O) this.data).PokazSciezkeBiegu_Info;
		// Image 1 is the open lock. All three buttons are reset here, and only the matching branch
		// sets image 0, the closed lock. An unknown lock value leaves all three open and the
		// fields as they were.
		this.radPromienie.ImageIndex = 1;
		this.radSzerStopnia.ImageIndex = 1;
		this.radKaty.ImageIndex = 1;
		// Promienie disables the two radii, SzerStopnia disables tread width and edge offset, and
		// Katy disables both angles: the fields the model holds fixed under that lock. Increment 0
		// stops the spin arrows from changing a disabled field.
		if (((SP_Data.Schody_O) this.data).BlokadaDanych == GarbeLor.enBlokadaDanych.Promienie)
		{
			this.numPromienWewn.Enabled = false;
			this.numPromienWewn.Increment = 0;
			this.numPromienZewn.Enabled = false;
			this.numPromienZewn.Increment = 0;
			this.numSzerStopniaZabiegowego.Enabled = true;
			this.numSzerStopniaZabiegowego.Increment = 1;
			this.numOdlegloscOdWewnPoliczka.Enabled = true;
			this.numOdlegloscOdWewnPoliczka.Increment = 1;
			this.numKatSchodow.Enabled = true;
			this.numKatSchodow.Increment = 1;
			this.numKatStopnia.Enabled = true;
			this.numKatStopnia.Increment = 1;
			
			// Each radio button is the only control in its own panel, so checking it does not
			// uncheck the other two. ImageIndex 0 is what marks the active lock.
			this.radPromienie.Checked = true;
			this.radPromienie.ImageIndex = 0;
		}
		else if (((SP_Data.Schody_O) this.data).BlokadaDanych == GarbeLor.enBlokadaDanych.SzerStopnia)
		{
			this.numPromienWewn.Enabled = true;
			this.numPromienWewn.Increment = 1;
			this.numPromienZewn.Enabled = true;
			this.numPromienZewn.Increment = 1;
			this.numSzerStopniaZabiegowego.Enabled = false;
			this.numSzerStopniaZabiegowego.Increment = 0;
			this.numOdlegloscOdWewnPoliczka.Enabled = false;
			this.numOdlegloscOdWewnPoliczka.Increment = 0;
			this.numKatSchodow.Enabled = true;
			this.numKatSchodow.Increment = 1;
			this.numKatStopnia.Enabled = true;
			this.numKatStopnia.Increment = 1;
			this.radSzerStopnia.Checked = true;
			this.radSzerStopnia.ImageIndex = 0;
		}
		else if (((SP_Data.Schody_O) this.data).BlokadaDanych == GarbeLor.enBlokadaDanych.Katy)
		{
			this.numPromienWewn.Enabled = true;
			this.numPromienWewn.Increment = 1;
			this.numPromienZewn.Enabled = true;
			this.numPromienZewn.Increment = 1;
			this.numSzerStopniaZabiegowego.Enabled = true;
			this.numSzerStopniaZabiegowego.Increment = 1;
			this.numOdlegloscOdWewnPoliczka.Enabled = true;
			this.numOdlegloscOdWewnPoliczka.Increment = 1;
			this.numKatSchodow.Enabled = false;
			this.numKatSchodow.Increment = 0;
			this.numKatStopnia.Enabled = false;
			this.numKatStopnia.Increment = 0;
			this.radKaty.Checked = true;
			this.radKaty.ImageIndex = 0;
		}
	}
	
	#endregion
	#region  EVENTS :: CUSTOM
	// ******************************************************************************************
	// EVENTS :: CUSTOM
	// ******************************************************************************************
	
	public event EventHandler Changed;
	
	/// <summary>
	/// Subscribers run synchronously before the calling handler returns, and they receive the
	/// triggering control's EventArgs. Every caller stores the new value first, so a listener reads
	/// the updated data.
	/// </summary>
	protected virtual void OnChanged(EventArgs e)
	{
		if (Changed != null)
		{
			Changed(this, e);
		}
	}
	
	#endregion
	#region  EVENTS :: LOCAL NUMERIC CONTROLS
	// ******************************************************************************************
	// EVENTS :: LOCAL NUMERIC CONTROLS
	// ******************************************************************************************
	
	private void numInfoOdlOdWewnPoliczka_O_Validated(System.Object sender, System.EventArgs e)
	{
		// The equality check stops Changed from firing again when focus leaves without a new
		// value.
		if (((SP_Data.Schody_O) this.data).InfoOdlegloscOdWewnPoliczka == (float) this.numInfoOdlOdWewnPoliczka_O.Value)
		{
			return;
		}
		((SP_Data.Schody_O) this.data).InfoOdlegloscOdWewnPoliczka = (float) this.numInfoOdlOdWewnPoliczka_O.Value;
		// The float cast happens on both sides of the comparison above. A stored 12.3f and a spin
		// value of 12.3 therefore compare equal, and no event is raised for them.
		this.OnChanged(e);
	}
	
	private void numInfoOdlOdWewnPoliczka_O_ValueChanged(System.Object sender, System.EventArgs e)
	{
		// The focus guard passes only user edits, so DoPage filling the field is not treated as a
		// change.
		if (!this.numInfoOdlOdWewnPoliczka_O.Focused)
		{
			return;
		}
		// Calling Validated directly stores each user step at once, instead of waiting for focus
		// to leave.
		this.numInfoOdlOdWewnPoliczka_O_Validated(sender, e);
	}


	private void numPromienWewn_Validated(System.Object sender, System.EventArgs e)
	{
	}
	
	private void numPromienWewn_ValueChanged(System.Object sender, System.EventArgs e)
	{
		// Each user step is written to the data right away. This handler does not refresh the
		// derived fields itself.
		if (!this.numPromienWewn.Focused)
		{
			return;
		}
		((SP_Data.Schody_O) this.data).PromienWewn = (float) this.numPromienWewn.Value;
		this.OnChanged(e);
	}
	
	private void numPromienZewn_Validated(System.Object sender, System.EventArgs e)
	{
	}
	
	/// <summary>
	/// This follows the same focus-guarded write as the inner radius, storing the value as a float
	/// into PromienZewn.
	/// </summary>
	private void numPromienZewn_ValueChanged(System.Object sender, System.EventArgs e)
	{
		if (!this.numPromienZewn.Focused)
		{
			return;
		}
		((SP_Data.Schody_O) this.data).PromienZewn = (float) this.numPromienZewn.Value;
		this.OnChanged(e);
	}

	private void numSzerStopniaZab_O_Validated(System.Object sender, System.EventArgs e)
	{
	}
	
	/// <summary>
	/// The control name and the data property differ: numSzerStopniaZabiegowego is written to
	/// SzerStopniaWachlarzowego. DoPage reads the same property, so the round trip matches.
	/// </summary>
	private void numSzerStopniaZab_O_ValueChanged(System.Object sender, System.EventArgs e)
	{
		if (!this.numSzerStopniaZabiegowego.Focused)
		{
			return;
		}
		((SP_Data.Schody_O) this.data).SzerStopniaWachlarzowego = (float) this.numSzerStopniaZabiegowego.Value;
		this.OnChanged(e);
	}

	private void numOdlegloscOdWewnPoliczka_O_Validated(System.Object sender, System.EventArgs e)
	{
	}
	
	/// <summary>
	/// This stores OdstepOdWewnPoliczka, which is separate from InfoOdlegloscOdWewnPoliczka edited
	/// in the Info section.
	/// </summary>
	private void numOdlegloscOdWewnPoliczka_O_ValueChanged(System.Object sender, System.EventArgs e)
	{
		if (!this.numOdlegloscOdWewnPoliczka.Focused)
		{
			return;
		}
		((SP_Data.Schody_O) this.data).OdstepOdWewnPoliczka = (float) this.numOdlegloscOdWewnPoliczka.Value;
		this.OnChanged(e);
	}

	private void numKatSchodow_Validated(System.Object sender, System.EventArgs e)
	{
	}

	/// <summary>
	/// Angles are limited to 0 through 360 by the control, so a typed value of 22.50 is stored as
	/// 22.5f.
	/// </summary>
	private void numKatSchodow_ValueChanged(System.Object sender, System.EventArgs e)
	{
		if (!this.numKatSchodow.Focused)
		{
			return;
		}
		((SP_Data.Schody_O) this.data).KatSchodow = (float) this.numKatSchodow.Value;
		this.OnChanged(e);
	}

	private void numKatStopnia_Validated(System.Object sender, System.EventArgs e)
	{
	}
	
	/// <summary>
	/// A disabled field cannot take focus, so under the Katy lock this guard always returns early.
	/// </summary>
	private void numKatStopnia_ValueChanged(System.Object sender, System.EventArgs e)
	{
		if (!this.numKatStopnia.Focused)
		{
			return;
		}
		((SP_Data.Schody_O) this.data).KatStopnia = (float) this.numKatStopnia.Value;
		this.OnChanged(e);
	}
	#endregion
	#region  EVENTS :: LOCAL BLOCK SETTING CONTROLS
	// ******************************************************************************************
	// EVENTS :: LOCAL BLOCK SETTING CONTROLS
	// ******************************************************************************************
	
	private void radPromienie_Click(object sender, System.EventArgs e)
	{
		// The buttons check themselves on click, so an unchecked sender is ignored. The lock is
		// stored and the page rebuilt, and Changed is not raised for a lock change.
		if (!((System.Windows.Forms.RadioButton) sender).Checked)
		{
			// Because the button sits alone in its panel, it stays checked after its first click.
			// From then on every click passes this guard and rebuilds the page.
			return;
		}
		((SP_Data.Schody_O) this.data).BlokadaDanych = GarbeLor.enBlokadaDanych.Promienie;
		// Calling the private DoPage re-reads every value from the data as well as switching which
		// fields are enabled.
		this.DoPage();
	}
	
	private void radSzerStopnia_Click(object sender, System.EventArgs e)
	{
		if (!((System.Windows.Forms.RadioButton) sender).Checked)
		{
			return;
		}
		((SP_Data.Schody_O) this.data).BlokadaDanych = GarbeLor.enBlokadaDanych.SzerStopnia;
		this.DoPage();
	}
	
	/// <summary>
	/// This behaves like the other two lock handlers: it stores Katy and rebuilds the page so that
	/// both angle fields become disabled.
	/// </summary>
	private void radKaty_Click(object sender, System.EventArgs e)
	{
		if (!((System.Windows.Forms.RadioButton) sender).Checked)
		{
			return;
		}
		((SP_Data.Schody_O) this.data).BlokadaDanych = GarbeLor.enBlokadaDanych.Katy;
		this.DoPage();
	}
	#endregion
	#region  EVENTS :: COMMON CONTROLS
	// ******************************************************************************************
	// EVENTS :: COMMON CONTROLS
	// ******************************************************************************************
	
	private void chkPokazSciezkeBiegu_Click(object sender, EventArgs e)
	{
		((SP_Data.Schody_O) this.data).PokazSciezkeBiegu = this.chkPokazSciezkeBiegu.Checked;
		// Click comes after the box has toggled, so Checked already holds the new state.
		this.OnChanged(e);
	}
	
	/// <summary>
	/// This writes a separate flag from the upper checkbox, so the two lines can be switched
	/// independently. Both raise Changed.
	/// </summary>
	private void chkPokazSciezkeBiegu_Info_Click(object sender, EventArgs e)
	{
		((SP_Data.Schody_O) this.data).PokazSciezkeBiegu_Info = this.chkPokazSciezkeBiegu_Info.Checked;
		this.OnChanged(e);
	}
	
	#endregion
	#region  EVENTS :: LOCK PANELS
	// ******************************************************************************************
	// EVENTS :: LOCK PANELS
	// ******************************************************************************************
	
	private void panLock_Promienie_Paint(object sender, PaintEventArgs e)
	{
		// This handler draws the bracket for all three lock panels but measures panLock_Promienie.
		// That is correct only while all three panels share its height. With height 46 it draws a
		// bracket from (3,6) to (12,6), down to (12,40), and back to (3,40).
		System.Drawing.Graphics g = e.Graphics;
		System.Drawing.Pen penCol = new System.Drawing.Pen(System.Drawing.Color.Gray);
		System.Drawing.Point pt1 = new System.Drawing.Point();
		System.Drawing.Point pt2 = new System.Drawing.Point();
		// i_lenPoints is the inset from the top and bottom edges, and i_lenLink is the length of
		// the horizontal arms.
		int i_lenPoints = 6;
		int i_lenLink = 9;
		pt1.X = 3;
		pt1.Y = i_lenPoints;
		
		pt2.X = pt1.X + i_lenLink;
		pt2.Y = i_lenPoints;
		g.DrawLine(penCol, pt1, pt2);
		pt1.X = pt2.X;
		pt1.Y = pt2.Y;
		
		pt2.X = pt1.X;
		// With panel height 46 this gives y 40. The button covers x 1 to 22 and y 12 to 33, so
		// only the two arms and the ends of the vertical line show around it.
		pt2.Y = this.panLock_Promienie.Height - i_lenPoints;
		g.DrawLine(penCol, pt1, pt2);
		pt1.X = pt2.X;
		pt1.Y = pt2.Y;
		
		pt2.X = 3;
		pt2.Y = pt1.Y;
		g.DrawLine(penCol, pt1, pt2);
	}
	#endregion
	#region  EVENTS :: INFO CONTROLS
	// ******************************************************************************************
	// EVENTS :: INFO CONTROLS
	// ******************************************************************************************
	
	private void txtInfoSzerStopniaZab_TextChanged(object sender, EventArgs e)
	{
		// Appending changes Text and fires this handler again. The new text ends with "cm", so the
		// second call stops.
		if (!this.txtInfoSzerStopniaZab.Text.EndsWith("cm"))
		{
			this.txtInfoSzerStopniaZab.Text += " cm";
		}
	}
	
	private void txtInfo2hs_TextChanged(object sender, EventArgs e)
	{
		// An empty text does not end with "cm", so it becomes " cm".
		if (!this.txtInfo2hs.Text.EndsWith("cm"))
		{
			this.txtInfo2hs.Text += " cm";
		}
	}
	
	#endregion
    
	#region Windows Form Designer generated code
    //Form overrides dispose to clean up the component list.
    protected override void Dispose(bool disposing)
    {
        // Only disposing releases the designer's components, such as the two image lists.
        if (disposing)
        {
            if (components != null)
            {
                components.Dispose();
            }
        }
        // The base call runs in both cases. When disposing is true it also releases the form's
        // child controls.
        base.Dispose(disposing);
    }
    
    //Required by the Windows Form Designer
    private System.ComponentModel.IContainer components;

    internal System.Windows.Forms.RadioButton radPromienie;
    internal System.Windows.Forms.RadioButton radSzerStopnia;
    internal System.Windows.Forms.RadioButton radKaty;
    internal System.Windows.Forms.Label Label64;
    internal System.Windows.Forms.Label Label65;
    internal System.Windows.Forms.Label lblInfoKatStopnia;
    internal System.Windows.Forms.Label lblInfoKatSchodow;
    internal System.Windows.Forms.Label lblPromienZewn;
    internal System.Windows.Forms.Label lblPromienWewn;
    private System.Windows.Forms.NumericUpDown numPromienWewn;
    private System.Windows.Forms.NumericUpDown numPromienZewn;
    private System.Windows.Forms.NumericUpDown numSzerStopniaZabiegowego;
    private System.Windows.Forms.NumericUpDown numOdlegloscOdWewnPoliczka;
    private System.Windows.Forms.NumericUpDown numKatSchodow;
    private System.Windows.Forms.NumericUpDown numKatStopnia;
    private meldeFen.dkLabelWithLine dkLabelWithLine2;
    internal System.Windows.Forms.Label lblInfoOdlOdWewnpol;
    internal System.Windows.Forms.Label lblInfoSzerStopniaZab;
    internal System.Windows.Forms.Label lblDlugLukuWewn;
    internal System.Windows.Forms.Label lblDlugLukuZewn;
    internal System.Windows.Forms.Label lblDlugoscLukow;
    internal System.Windows.Forms.Label lbl2hsWachlarz;
    internal System.Windows.Forms.Label lblInfo2hs;
    internal System.Windows.Forms.TextBox txt2hsWachlarz;
    internal System.Windows.Forms.TextBox txtInfoSzerStopniaZab;
    internal System.Windows.Forms.TextBox txtInfo2hs;
    internal System.Windows.Forms.TextBox txtInfoDlugLukuWewn;
    internal System.Windows.Forms.TextBox txtInfoDlugLukuZewn;
    private System.Windows.Forms.NumericUpDown numInfoOdlOdWewnPoliczka_O;
    private meldeFen.dkLabelWithLine dkLabelWithLine3;
    internal System.Windows.Forms.CheckBox chkPokazSciezkeBiegu;
    internal System.Windows.Forms.CheckBox chkPokazSciezkeBiegu_Info;
    internal System.Windows.Forms.Label label1;
    internal System.Windows.Forms.Label label2;
    /// <summary>
    /// The key names set in InitializeComponent put lock.png at index 0 and lock_open.png at index
    /// 1. DoPage's ImageIndex values depend on that order.
    /// </summary>
    internal System.Windows.Forms.ImageList imageListLock;
    private System.Windows.Forms.Panel panLock_Promienie;
    private System.Windows.Forms.Panel panLock_Stopien;
    private System.Windows.Forms.Panel panLock_Katy;
    internal System.Windows.Forms.Label label10;
    internal System.Windows.Forms.Label label3;
    internal System.Windows.Forms.Label label4;
    internal System.Windows.Forms.Label label5;
    internal System.Windows.Forms.Label label6;
    internal System.Windows.Forms.Label label7;
    /// <summary>
    /// AutoSize fits the box to each image it is given. The lblRys labels are form controls added
    /// before this picture, so they sit above it in z-order at form coordinates.
    /// </summary>
    private System.Windows.Forms.PictureBox picPramsO;
    internal System.Windows.Forms.Label lblRys_Rw;
    internal System.Windows.Forms.Label lblRys_Rz;
    internal System.Windows.Forms.Label lblRys_Lz;
    internal System.Windows.Forms.Label lblRys_Sz;
    internal System.Windows.Forms.Label lblRys_Kc;
    internal System.Windows.Forms.Label lblRys_Ks;
    /// <summary>
    /// DoPage selects image 0 or 1 by run direction, so reordering or removing images changes the
    /// drawing shown or makes Images throw.
    /// </summary>
    internal System.Windows.Forms.ImageList imageListParamsO;
    
    //NOTE: The following procedure is required by the Windows Form Designer
    //It can be modified using the Windows Form Designer.
    //Do not modify it using the code editor.
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPropsKonstr_O));
            this.radPromienie = new System.Windows.Forms.RadioButton();
            this.radSzerStopnia = new System.Windows.Forms.RadioButton();
            this.radKaty = new System.Windows.Forms.RadioButton();
            this.Label64 = new System.Windows.Forms.Label();
            this.Label65 = new System.Windows.Forms.Label();
            this.lblInfoKatStopnia = new System.Windows.Forms.Label();
            this.lblInfoKatSchodow = new System.Windows.Forms.Label();
            this.lblPromienZewn = new System.Windows.Forms.Label();
            this.lblPromienWewn = new System.Windows.Forms.Label();
            this.numPromienWewn = new System.Windows.Forms.NumericUpDown();
            this.numPromienZewn = new System.Windows.Forms.NumericUpDown();
            this.numSzerStopniaZabiegowego = new System.Windows.Forms.NumericUpDown();
            this.numOdlegloscOdWewnPoliczka = new System.Windows.Forms.NumericUpDown();
            this.numKatSchodow = new System.Windows.Forms.NumericUpDown();
            this.numKatStopnia = new System.Windows.Forms.NumericUpDown();
            this.dkLabelWithLine2 = new meldeFen.dkLabelWithLine();
            this.lblInfoOdlOdWewnpol = new System.Windows.Forms.Label();
            this.lblInfoSzerStopniaZab = new System.Windows.Forms.Label();
            this.lblDlugLukuWewn = new System.Windows.Forms.Label();
            this.lblDlugLukuZewn = new System.Windows.Forms.Label();
            this.lblDlugoscLukow = new System.Windows.Forms.Label();
            this.lbl2hsWachlarz = new System.Windows.Forms.Label();
            this.lblInfo2hs = new System.Windows.Forms.Label();
            this.txt2hsWachlarz = new System.Windows.Forms.TextBox();
            this.txtInfoSzerStopniaZab = new System.Windows.Forms.TextBox();
            this.txtInfo2hs = new System.Windows.Forms.TextBox();
            this.txtInfoDlugLukuWewn = new System.Windows.Forms.TextBox();
            this.txtInfoDlugLukuZewn = new System.Windows.Forms.TextBox();
            this.numInfoOdlOdWewnPoliczka_O = new System.Windows.Forms.NumericUpDown();
            this.dkLabelWithLine3 = new meldeFen.dkLabelWithLine();
            this.chkPokazSciezkeBiegu = new System.Windows.Forms.CheckBox();
            this.chkPokazSciezkeBiegu_Info = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.imageListLock = new System.Windows.Forms.ImageList(this.components);
            this.panLock_Promienie = new System.Windows.Forms.Panel();
            this.panLock_Stopien = new System.Windows.Forms.Panel();
            this.panLock_Katy = new System.Windows.Forms.Panel();
            this.label10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.picPramsO = new System.Windows.Forms.PictureBox();
            this.lblRys_Rw = new System.Windows.Forms.Label();
            this.lblRys_Rz = new System.Windows.Forms.Label();
            this.lblRys_Lz = new System.Windows.Forms.Label();
            this.lblRys_Sz = new System.Windows.Forms.Label();
            this.lblRys_Kc = new System.Windows.Forms.Label();
            this.lblRys_Ks = new System.Windows.Forms.Label();
            this.imageListParamsO = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.numPromienWewn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPromienZewn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSzerStopniaZabiegowego)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOdlegloscOdWewnPoliczka)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numKatSchodow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numKatStopnia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInfoOdlOdWewnPoliczka_O)).BeginInit();
            this.panLock_Promienie.SuspendLayout();
            this.panLock_Stopien.SuspendLayout();
            this.panLock_Katy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picPramsO)).BeginInit();
            this.SuspendLayout();
            // 
            // radPromienie
            // 
            this.radPromienie.Appearance = System.Windows.Forms.Appearance.Button;
            this.radPromienie.FlatAppearance.BorderSize = 0;
            this.radPromienie.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.radPromienie.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radPromienie.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radPromienie.ImageIndex = 1;
            this.radPromienie.ImageList = this.imageListLock;
            this.radPromienie.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radPromienie.Location = new System.Drawing.Point(1, 12);
            this.radPromienie.Name = "radPromienie";
            this.radPromienie.Size = new System.Drawing.Size(22, 22);
            this.radPromienie.TabIndex = 0;
            this.radPromienie.Click += new System.EventHandler(this.radPromienie_Click);
            // 
            // radSzerStopnia
            // 
            this.radSzerStopnia.Appearance = System.Windows.Forms.Appearance.Button;
            this.radSzerStopnia.FlatAppearance.BorderSize = 0;
            this.radSzerStopnia.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.radSzerStopnia.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radSzerStopnia.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radSzerStopnia.ImageIndex = 1;
            this.radSzerStopnia.ImageList = this.imageListLock;
            this.radSzerStopnia.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radSzerStopnia.Location = new System.Drawing.Point(1, 12);
            this.radSzerStopnia.Name = "radSzerStopnia";
            this.radSzerStopnia.Size = new System.Drawing.Size(22, 22);
            this.radSzerStopnia.TabIndex = 1;
            this.radSzerStopnia.Click += new System.EventHandler(this.radSzerStopnia_Click);
            // 
            // radKaty
            // 
            this.radKaty.Appearance = System.Windows.Forms.Appearance.Button;
            this.radKaty.FlatAppearance.BorderSize = 0;
            this.radKaty.FlatAppearance.CheckedBackColor = System.Drawing.SystemColors.Control;
            this.radKaty.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.radKaty.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.radKaty.ImageIndex = 1;
            this.radKaty.ImageList = this.imageListLock;
            this.radKaty.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.radKaty.Location = new System.Drawing.Point(1, 12);
            this.radKaty.Name = "radKaty";
            this.radKaty.Size = new System.Drawing.Size(22, 22);
            this.radKaty.TabIndex = 2;
            this.radKaty.Click += new System.EventHandler(this.radKaty_Click);
            // 
            // Label64
            // 
            this.Label64.AutoSize = true;
            this.Label64.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Label64.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label64.Location = new System.Drawing.Point(19, 265);
            this.Label64.Name = "Label64";
            this.Label64.Size = new System.Drawing.Size(100, 13);
            this.Label64.TabIndex = 116;
            this.Label64.Text = "Szerokość stopnia";
            this.Label64.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Label65
            // 
            this.Label65.AutoSize = true;
            this.Label65.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Label65.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.Label65.Location = new System.Drawing.Point(19, 288);
            this.Label65.Name = "Label65";
            this.Label65.Size = new System.Drawing.Size(111, 13);
            this.Label65.TabIndex = 117;
            this.Label65.Text = "Odstęp od krawędzi";
            this.Label65.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInfoKatStopnia
            // 
            this.lblInfoKatStopnia.AutoSize = true;
            this.lblInfoKatStopnia.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblInfoKatStopnia.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInfoKatStopnia.Location = new System.Drawing.Point(19, 342);
            this.lblInfoKatStopnia.Name = "lblInfoKatStopnia";
            this.lblInfoKatStopnia.Size = new System.Drawing.Size(78, 13);
            this.lblInfoKatStopnia.TabIndex = 112;
            this.lblInfoKatStopnia.Text = "Kąt stopnia [°]";
            this.lblInfoKatStopnia.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInfoKatSchodow
            // 
            this.lblInfoKatSchodow.AutoSize = true;
            this.lblInfoKatSchodow.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblInfoKatSchodow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInfoKatSchodow.Location = new System.Drawing.Point(19, 319);
            this.lblInfoKatSchodow.Name = "lblInfoKatSchodow";
            this.lblInfoKatSchodow.Size = new System.Drawing.Size(86, 13);
            this.lblInfoKatSchodow.TabIndex = 113;
            this.lblInfoKatSchodow.Text = "Kąt schodów [°]";
            this.lblInfoKatSchodow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPromienZewn
            // 
            this.lblPromienZewn.AutoSize = true;
            this.lblPromienZewn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPromienZewn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPromienZewn.Location = new System.Drawing.Point(19, 235);
            this.lblPromienZewn.Name = "lblPromienZewn";
            this.lblPromienZewn.Size = new System.Drawing.Size(110, 13);
            this.lblPromienZewn.TabIndex = 115;
            this.lblPromienZewn.Text = "Promień zewnętrzny";
            this.lblPromienZewn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPromienWewn
            // 
            this.lblPromienWewn.AutoSize = true;
            this.lblPromienWewn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblPromienWewn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPromienWewn.Location = new System.Drawing.Point(19, 211);
            this.lblPromienWewn.Name = "lblPromienWewn";
            this.lblPromienWewn.Size = new System.Drawing.Size(117, 13);
            this.lblPromienWewn.TabIndex = 114;
            this.lblPromienWewn.Text = "Promień wewnętrzny ";
            this.lblPromienWewn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numPromienWewn
            // 
            this.numPromienWewn.DecimalPlaces = 2;
            this.numPromienWewn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numPromienWewn.Location = new System.Drawing.Point(173, 209);
            this.numPromienWewn.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numPromienWewn.Name = "numPromienWewn";
            this.numPromienWewn.Size = new System.Drawing.Size(74, 22);
            this.numPromienWewn.TabIndex = 3;
            this.numPromienWewn.ValueChanged += new System.EventHandler(this.numPromienWewn_ValueChanged);
            this.numPromienWewn.Validated += new System.EventHandler(this.numPromienWewn_Validated);
            // 
            // numPromienZewn
            // 
            this.numPromienZewn.DecimalPlaces = 2;
            this.numPromienZewn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numPromienZewn.Location = new System.Drawing.Point(173, 233);
            this.numPromienZewn.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numPromienZewn.Name = "numPromienZewn";
            this.numPromienZewn.Size = new System.Drawing.Size(74, 22);
            this.numPromienZewn.TabIndex = 4;
            this.numPromienZewn.ValueChanged += new System.EventHandler(this.numPromienZewn_ValueChanged);
            this.numPromienZewn.Validated += new System.EventHandler(this.numPromienZewn_Validated);
            // 
            // numSzerStopniaZabiegowego
            // 
            this.numSzerStopniaZabiegowego.DecimalPlaces = 2;
            this.numSzerStopniaZabiegowego.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numSzerStopniaZabiegowego.Location = new System.Drawing.Point(173, 263);
            this.numSzerStopniaZabiegowego.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numSzerStopniaZabiegowego.Name = "numSzerStopniaZabiegowego";
            this.numSzerStopniaZabiegowego.Size = new System.Drawing.Size(74, 22);
            this.numSzerStopniaZabiegowego.TabIndex = 5;
            this.numSzerStopniaZabiegowego.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numSzerStopniaZabiegowego.ValueChanged += new System.EventHandler(this.numSzerStopniaZab_O_ValueChanged);
            this.numSzerStopniaZabiegowego.Validated += new System.EventHandler(this.numSzerStopniaZab_O_Validated);
            // 
            // numOdlegloscOdWewnPoliczka
            // 
            this.numOdlegloscOdWewnPoliczka.DecimalPlaces = 1;
            this.numOdlegloscOdWewnPoliczka.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numOdlegloscOdWewnPoliczka.Location = new System.Drawing.Point(173, 286);
            this.numOdlegloscOdWewnPoliczka.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numOdlegloscOdWewnPoliczka.Name = "numOdlegloscOdWewnPoliczka";
            this.numOdlegloscOdWewnPoliczka.Size = new System.Drawing.Size(74, 22);
            this.numOdlegloscOdWewnPoliczka.TabIndex = 6;
            this.numOdlegloscOdWewnPoliczka.ValueChanged += new System.EventHandler(this.numOdlegloscOdWewnPoliczka_O_ValueChanged);
            this.numOdlegloscOdWewnPoliczka.Validated += new System.EventHandler(this.numOdlegloscOdWewnPoliczka_O_Validated);
            // 
            // numKatSchodow
            // 
            this.numKatSchodow.DecimalPlaces = 2;
            this.numKatSchodow.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numKatSchodow.Location = new System.Drawing.Point(173, 317);
            this.numKatSchodow.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numKatSchodow.Name = "numKatSchodow";
            this.numKatSchodow.Size = new System.Drawing.Size(74, 22);
            this.numKatSchodow.TabIndex = 7;
            this.numKatSchodow.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numKatSchodow.ValueChanged += new System.EventHandler(this.numKatSchodow_ValueChanged);
            this.numKatSchodow.Validated += new System.EventHandler(this.numKatSchodow_Validated);
            // 
            // numKatStopnia
            // 
            this.numKatStopnia.DecimalPlaces = 2;
            this.numKatStopnia.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numKatStopnia.Location = new System.Drawing.Point(173, 340);
            this.numKatStopnia.Maximum = new decimal(new int[] {
            360,
            0,
            0,
            0});
            this.numKatStopnia.Name = "numKatStopnia";
            this.numKatStopnia.Size = new System.Drawing.Size(74, 22);
            this.numKatStopnia.TabIndex = 8;
            this.numKatStopnia.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numKatStopnia.ValueChanged += new System.EventHandler(this.numKatStopnia_ValueChanged);
            this.numKatStopnia.Validated += new System.EventHandler(this.numKatStopnia_Validated);
            // 
            // dkLabelWithLine2
            // 
            this.dkLabelWithLine2.Bevel = true;
            this.dkLabelWithLine2.BevelColor = System.Drawing.Color.White;
            this.dkLabelWithLine2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dkLabelWithLine2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.dkLabelWithLine2.LineColor = System.Drawing.Color.DarkGray;
            this.dkLabelWithLine2.Location = new System.Drawing.Point(12, 381);
            this.dkLabelWithLine2.Name = "dkLabelWithLine2";
            this.dkLabelWithLine2.Size = new System.Drawing.Size(260, 18);
            this.dkLabelWithLine2.TabIndex = 91;
            this.dkLabelWithLine2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInfoOdlOdWewnpol
            // 
            this.lblInfoOdlOdWewnpol.AutoSize = true;
            this.lblInfoOdlOdWewnpol.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblInfoOdlOdWewnpol.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInfoOdlOdWewnpol.Location = new System.Drawing.Point(19, 408);
            this.lblInfoOdlOdWewnpol.Name = "lblInfoOdlOdWewnpol";
            this.lblInfoOdlOdWewnpol.Size = new System.Drawing.Size(137, 13);
            this.lblInfoOdlOdWewnpol.TabIndex = 131;
            this.lblInfoOdlOdWewnpol.Text = "Odstęp od krawędzi (Oz):";
            this.lblInfoOdlOdWewnpol.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInfoSzerStopniaZab
            // 
            this.lblInfoSzerStopniaZab.AutoSize = true;
            this.lblInfoSzerStopniaZab.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblInfoSzerStopniaZab.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInfoSzerStopniaZab.Location = new System.Drawing.Point(19, 434);
            this.lblInfoSzerStopniaZab.Name = "lblInfoSzerStopniaZab";
            this.lblInfoSzerStopniaZab.Size = new System.Drawing.Size(123, 13);
            this.lblInfoSzerStopniaZab.TabIndex = 127;
            this.lblInfoSzerStopniaZab.Text = "Szerokość stopnia (Sz):";
            this.lblInfoSzerStopniaZab.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblDlugLukuWewn
            // 
            this.lblDlugLukuWewn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDlugLukuWewn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDlugLukuWewn.Location = new System.Drawing.Point(19, 632);
            this.lblDlugLukuWewn.Name = "lblDlugLukuWewn";
            this.lblDlugLukuWewn.Size = new System.Drawing.Size(146, 17);
            this.lblDlugLukuWewn.TabIndex = 125;
            this.lblDlugLukuWewn.Text = "dla wewn. kraw. biegu [cm]:";
            this.lblDlugLukuWewn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDlugLukuWewn.Visible = false;
            // 
            // lblDlugLukuZewn
            // 
            this.lblDlugLukuZewn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDlugLukuZewn.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDlugLukuZewn.Location = new System.Drawing.Point(19, 650);
            this.lblDlugLukuZewn.Name = "lblDlugLukuZewn";
            this.lblDlugLukuZewn.Size = new System.Drawing.Size(146, 17);
            this.lblDlugLukuZewn.TabIndex = 126;
            this.lblDlugLukuZewn.Text = "dla zewn. kraw. biegu [cm]:";
            this.lblDlugLukuZewn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDlugLukuZewn.Visible = false;
            // 
            // lblDlugoscLukow
            // 
            this.lblDlugoscLukow.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblDlugoscLukow.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDlugoscLukow.Location = new System.Drawing.Point(12, 615);
            this.lblDlugoscLukow.Name = "lblDlugoscLukow";
            this.lblDlugoscLukow.Size = new System.Drawing.Size(247, 17);
            this.lblDlugoscLukow.TabIndex = 129;
            this.lblDlugoscLukow.Text = "Długość pozioma łuku";
            this.lblDlugoscLukow.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDlugoscLukow.Visible = false;
            // 
            // lbl2hsWachlarz
            // 
            this.lbl2hsWachlarz.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lbl2hsWachlarz.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lbl2hsWachlarz.Location = new System.Drawing.Point(12, 594);
            this.lbl2hsWachlarz.Name = "lbl2hsWachlarz";
            this.lbl2hsWachlarz.Size = new System.Drawing.Size(129, 17);
            this.lbl2hsWachlarz.TabIndex = 130;
            this.lbl2hsWachlarz.Text = "2 h + s  [cm]:";
            this.lbl2hsWachlarz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lbl2hsWachlarz.Visible = false;
            // 
            // lblInfo2hs
            // 
            this.lblInfo2hs.AutoSize = true;
            this.lblInfo2hs.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblInfo2hs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblInfo2hs.Location = new System.Drawing.Point(19, 452);
            this.lblInfo2hs.Name = "lblInfo2hs";
            this.lblInfo2hs.Size = new System.Drawing.Size(45, 13);
            this.lblInfo2hs.TabIndex = 128;
            this.lblInfo2hs.Text = "2 h + s:";
            this.lblInfo2hs.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txt2hsWachlarz
            // 
            this.txt2hsWachlarz.BackColor = System.Drawing.SystemColors.Control;
            this.txt2hsWachlarz.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txt2hsWachlarz.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txt2hsWachlarz.Location = new System.Drawing.Point(173, 597);
            this.txt2hsWachlarz.Name = "txt2hsWachlarz";
            this.txt2hsWachlarz.ReadOnly = true;
            this.txt2hsWachlarz.Size = new System.Drawing.Size(86, 15);
            this.txt2hsWachlarz.TabIndex = 121;
            this.txt2hsWachlarz.TabStop = false;
            this.txt2hsWachlarz.Text = "0,00";
            this.txt2hsWachlarz.Visible = false;
            // 
            // txtInfoSzerStopniaZab
            // 
            this.txtInfoSzerStopniaZab.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInfoSzerStopniaZab.BackColor = System.Drawing.SystemColors.Control;
            this.txtInfoSzerStopniaZab.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInfoSzerStopniaZab.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtInfoSzerStopniaZab.Location = new System.Drawing.Point(173, 434);
            this.txtInfoSzerStopniaZab.Name = "txtInfoSzerStopniaZab";
            this.txtInfoSzerStopniaZab.ReadOnly = true;
            this.txtInfoSzerStopniaZab.Size = new System.Drawing.Size(86, 15);
            this.txtInfoSzerStopniaZab.TabIndex = 122;
            this.txtInfoSzerStopniaZab.TabStop = false;
            this.txtInfoSzerStopniaZab.Text = "0,00";
            this.txtInfoSzerStopniaZab.TextChanged += new System.EventHandler(this.txtInfoSzerStopniaZab_TextChanged);
            // 
            // txtInfo2hs
            // 
            this.txtInfo2hs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.txtInfo2hs.BackColor = System.Drawing.SystemColors.Control;
            this.txtInfo2hs.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInfo2hs.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtInfo2hs.Location = new System.Drawing.Point(173, 452);
            this.txtInfo2hs.Name = "txtInfo2hs";
            this.txtInfo2hs.ReadOnly = true;
            this.txtInfo2hs.Size = new System.Drawing.Size(86, 15);
            this.txtInfo2hs.TabIndex = 119;
            this.txtInfo2hs.TabStop = false;
            this.txtInfo2hs.Text = "0,00";
            this.txtInfo2hs.TextChanged += new System.EventHandler(this.txtInfo2hs_TextChanged);
            //
            // txtInfoDlugLukuWewn
            // 
            this.txtInfoDlugLukuWewn.BackColor = System.Drawing.SystemColors.Control;
            this.txtInfoDlugLukuWewn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInfoDlugLukuWewn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtInfoDlugLukuWewn.Location = new System.Drawing.Point(173, 635);
            this.txtInfoDlugLukuWewn.Name = "txtInfoDlugLukuWewn";
            this.txtInfoDlugLukuWewn.ReadOnly = true;
            this.txtInfoDlugLukuWewn.Size = new System.Drawing.Size(86, 15);
            this.txtInfoDlugLukuWewn.TabIndex = 120;
            this.txtInfoDlugLukuWewn.TabStop = false;
            this.txtInfoDlugLukuWewn.Text = "0,00";
            this.txtInfoDlugLukuWewn.Visible = false;
            // 
            // txtInfoDlugLukuZewn
            // 
            this.txtInfoDlugLukuZewn.BackColor = System.Drawing.SystemColors.Control;
            this.txtInfoDlugLukuZewn.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txtInfoDlugLukuZewn.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.txtInfoDlugLukuZewn.Location = new System.Drawing.Point(173, 652);
            this.txtInfoDlugLukuZewn.Name = "txtInfoDlugLukuZewn";
            this.txtInfoDlugLukuZewn.ReadOnly = true;
            this.txtInfoDlugLukuZewn.Size = new System.Drawing.Size(86, 15);
            this.txtInfoDlugLukuZewn.TabIndex = 123;
            this.txtInfoDlugLukuZewn.TabStop = false;
            this.txtInfoDlugLukuZewn.Text = "0,00";
            this.txtInfoDlugLukuZewn.Visible = false;
            //
            // numInfoOdlOdWewnPoliczka_O
            // 
            this.numInfoOdlOdWewnPoliczka_O.DecimalPlaces = 1;
            this.numInfoOdlOdWewnPoliczka_O.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.numInfoOdlOdWewnPoliczka_O.Location = new System.Drawing.Point(173, 406);
            this.numInfoOdlOdWewnPoliczka_O.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numInfoOdlOdWewnPoliczka_O.Name = "numInfoOdlOdWewnPoliczka_O";
            this.numInfoOdlOdWewnPoliczka_O.Size = new System.Drawing.Size(74, 22);
            this.numInfoOdlOdWewnPoliczka_O.TabIndex = 9;
            this.numInfoOdlOdWewnPoliczka_O.ValueChanged += new System.EventHandler(this.numInfoOdlOdWewnPoliczka_O_ValueChanged);
            this.numInfoOdlOdWewnPoliczka_O.Validated += new System.EventHandler(this.numInfoOdlOdWewnPoliczka_O_Validated);
            // 
            // dkLabelWithLine3
            // 
            this.dkLabelWithLine3.Bevel = true;
            this.dkLabelWithLine3.BevelColor = System.Drawing.Color.White;
            this.dkLabelWithLine3.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dkLabelWithLine3.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.dkLabelWithLine3.LineColor = System.Drawing.Color.DarkGray;
            this.dkLabelWithLine3.Location = new System.Drawing.Point(19, 562);
            this.dkLabelWithLine3.Name = "dkLabelWithLine3";
            this.dkLabelWithLine3.Size = new System.Drawing.Size(260, 18);
            this.dkLabelWithLine3.TabIndex = 91;
            this.dkLabelWithLine3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.dkLabelWithLine3.Visible = false;
            // 
            // chkPokazSciezkeBiegu
            // 
            this.chkPokazSciezkeBiegu.AutoSize = true;
            this.chkPokazSciezkeBiegu.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkPokazSciezkeBiegu.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkPokazSciezkeBiegu.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkPokazSciezkeBiegu.Location = new System.Drawing.Point(34, 173);
            this.chkPokazSciezkeBiegu.Name = "chkPokazSciezkeBiegu";
            this.chkPokazSciezkeBiegu.Size = new System.Drawing.Size(142, 17);
            this.chkPokazSciezkeBiegu.TabIndex = 10;
            this.chkPokazSciezkeBiegu.Text = "Pokaż linię odniesienia";
            this.chkPokazSciezkeBiegu.Click += new System.EventHandler(this.chkPokazSciezkeBiegu_Click);
            //
            // chkPokazSciezkeBiegu_Info
            // 
            this.chkPokazSciezkeBiegu_Info.AutoSize = true;
            this.chkPokazSciezkeBiegu_Info.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.chkPokazSciezkeBiegu_Info.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.chkPokazSciezkeBiegu_Info.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkPokazSciezkeBiegu_Info.Location = new System.Drawing.Point(34, 473);
            this.chkPokazSciezkeBiegu_Info.Name = "chkPokazSciezkeBiegu_Info";
            this.chkPokazSciezkeBiegu_Info.Size = new System.Drawing.Size(178, 17);
            this.chkPokazSciezkeBiegu_Info.TabIndex = 11;
            this.chkPokazSciezkeBiegu_Info.Text = "Pokaż linię odniesienia ( Info )";
            this.chkPokazSciezkeBiegu_Info.Click += new System.EventHandler(this.chkPokazSciezkeBiegu_Info_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label1.Location = new System.Drawing.Point(12, 384);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(28, 13);
            this.label1.TabIndex = 132;
            this.label1.Text = "Info";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label2.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label2.Location = new System.Drawing.Point(19, 564);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 13);
            this.label2.TabIndex = 133;
            this.label2.Text = "Opcje";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label2.Visible = false;
            // 
            // imageListLock
            // 
            this.imageListLock.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListLock.ImageStream")));
            this.imageListLock.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListLock.Images.SetKeyName(0, "lock.png");
            this.imageListLock.Images.SetKeyName(1, "lock_open.png");
            //
            // panLock_Promienie
            // 
            this.panLock_Promienie.Controls.Add(this.radPromienie);
            this.panLock_Promienie.Location = new System.Drawing.Point(250, 209);
            this.panLock_Promienie.Name = "panLock_Promienie";
            this.panLock_Promienie.Size = new System.Drawing.Size(24, 46);
            this.panLock_Promienie.TabIndex = 134;
            this.panLock_Promienie.Paint += new System.Windows.Forms.PaintEventHandler(this.panLock_Promienie_Paint);
            // 
            // panLock_Stopien
            // 
            this.panLock_Stopien.Controls.Add(this.radSzerStopnia);
            this.panLock_Stopien.Location = new System.Drawing.Point(250, 262);
            this.panLock_Stopien.Name = "panLock_Stopien";
            this.panLock_Stopien.Size = new System.Drawing.Size(24, 46);
            this.panLock_Stopien.TabIndex = 135;
            this.panLock_Stopien.Paint += new System.Windows.Forms.PaintEventHandler(this.panLock_Promienie_Paint);
            // 
            // panLock_Katy
            // 
            this.panLock_Katy.Controls.Add(this.radKaty);
            this.panLock_Katy.Location = new System.Drawing.Point(251, 316);
            this.panLock_Katy.Name = "panLock_Katy";
            this.panLock_Katy.Size = new System.Drawing.Size(24, 46);
            this.panLock_Katy.TabIndex = 136;
            this.panLock_Katy.Paint += new System.Windows.Forms.PaintEventHandler(this.panLock_Promienie_Paint);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label10.Location = new System.Drawing.Point(138, 210);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(31, 15);
            this.label10.TabIndex = 189;
            this.label10.Text = "Rw :";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label3.Location = new System.Drawing.Point(142, 234);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 15);
            this.label3.TabIndex = 190;
            this.label3.Text = "Rz :";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label4.Location = new System.Drawing.Point(142, 265);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(27, 15);
            this.label4.TabIndex = 191;
            this.label4.Text = "Sz :";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label5.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label5.Location = new System.Drawing.Point(141, 287);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(26, 15);
            this.label5.TabIndex = 192;
            this.label5.Text = "Lz :";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label6.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label6.Location = new System.Drawing.Point(141, 318);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(28, 15);
            this.label6.TabIndex = 193;
            this.label6.Text = "Kc :";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label7.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.label7.Location = new System.Drawing.Point(141, 341);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(28, 15);
            this.label7.TabIndex = 194;
            this.label7.Text = "Ks :";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // picPramsO
            // 
            this.picPramsO.Image = ((System.Drawing.Image)(resources.GetObject("picPramsO.Image")));
            this.picPramsO.Location = new System.Drawing.Point(15, 23);
            this.picPramsO.Name = "picPramsO";
            this.picPramsO.Size = new System.Drawing.Size(256, 144);
            this.picPramsO.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.picPramsO.TabIndex = 195;
            this.picPramsO.TabStop = false;
            // 
            // lblRys_Rw
            // 
            this.lblRys_Rw.AutoSize = true;
            this.lblRys_Rw.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_Rw.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_Rw.Location = new System.Drawing.Point(134, 137);
            this.lblRys_Rw.Name = "lblRys_Rw";
            this.lblRys_Rw.Size = new System.Drawing.Size(25, 15);
            this.lblRys_Rw.TabIndex = 196;
            this.lblRys_Rw.Text = "Rw";
            this.lblRys_Rw.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_Rz
            // 
            this.lblRys_Rz.AutoSize = true;
            this.lblRys_Rz.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_Rz.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_Rz.Location = new System.Drawing.Point(75, 88);
            this.lblRys_Rz.Name = "lblRys_Rz";
            this.lblRys_Rz.Size = new System.Drawing.Size(21, 15);
            this.lblRys_Rz.TabIndex = 197;
            this.lblRys_Rz.Text = "Rz";
            this.lblRys_Rz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_Lz
            // 
            this.lblRys_Lz.AutoSize = true;
            this.lblRys_Lz.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_Lz.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_Lz.Location = new System.Drawing.Point(189, 148);
            this.lblRys_Lz.Name = "lblRys_Lz";
            this.lblRys_Lz.Size = new System.Drawing.Size(20, 15);
            this.lblRys_Lz.TabIndex = 198;
            this.lblRys_Lz.Text = "Lz";
            this.lblRys_Lz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_Sz
            // 
            this.lblRys_Sz.AutoSize = true;
            this.lblRys_Sz.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_Sz.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_Sz.Location = new System.Drawing.Point(132, 63);
            this.lblRys_Sz.Name = "lblRys_Sz";
            this.lblRys_Sz.Size = new System.Drawing.Size(21, 15);
            this.lblRys_Sz.TabIndex = 199;
            this.lblRys_Sz.Text = "Sz";
            this.lblRys_Sz.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_Kc
            // 
            this.lblRys_Kc.AutoSize = true;
            this.lblRys_Kc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_Kc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_Kc.Location = new System.Drawing.Point(132, 24);
            this.lblRys_Kc.Name = "lblRys_Kc";
            this.lblRys_Kc.Size = new System.Drawing.Size(22, 15);
            this.lblRys_Kc.TabIndex = 200;
            this.lblRys_Kc.Text = "Kc";
            this.lblRys_Kc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRys_Ks
            // 
            this.lblRys_Ks.AutoSize = true;
            this.lblRys_Ks.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lblRys_Ks.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblRys_Ks.Location = new System.Drawing.Point(235, 96);
            this.lblRys_Ks.Name = "lblRys_Ks";
            this.lblRys_Ks.Size = new System.Drawing.Size(22, 15);
            this.lblRys_Ks.TabIndex = 201;
            this.lblRys_Ks.Text = "Ks";
            this.lblRys_Ks.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // imageListParamsO
            // 
            this.imageListParamsO.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListParamsO.ImageStream")));
            this.imageListParamsO.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListParamsO.Images.SetKeyName(0, "param OP 08.PNG");
            this.imageListParamsO.Images.SetKeyName(1, "param OL 08.PNG");
            // 
            // frmPropsKonstr_O
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(282, 509);
            this.Controls.Add(this.lblRys_Ks);
            this.Controls.Add(this.lblRys_Kc);
            this.Controls.Add(this.lblRys_Sz);
            this.Controls.Add(this.lblRys_Lz);
            this.Controls.Add(this.lblRys_Rz);
            this.Controls.Add(this.lblRys_Rw);
            this.Controls.Add(this.picPramsO);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.panLock_Katy);
            this.Controls.Add(this.panLock_Stopien);
            this.Controls.Add(this.panLock_Promienie);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.lblInfoOdlOdWewnpol);
            this.Controls.Add(this.lblInfoSzerStopniaZab);
            this.Controls.Add(this.lblDlugLukuWewn);
            this.Controls.Add(this.lblDlugLukuZewn);
            this.Controls.Add(this.lblDlugoscLukow);
            this.Controls.Add(this.lbl2hsWachlarz);
            this.Controls.Add(this.lblInfo2hs);
            this.Controls.Add(this.txt2hsWachlarz);
            this.Controls.Add(this.txtInfoSzerStopniaZab);
            this.Controls.Add(this.txtInfo2hs);
            this.Controls.Add(this.txtInfoDlugLukuWewn);
            this.Controls.Add(this.txtInfoDlugLukuZewn);
            this.Controls.Add(this.Label64);
            this.Controls.Add(this.Label65);
            this.Controls.Add(this.lblInfoKatStopnia);
            this.Controls.Add(this.lblInfoKatSchodow);
            this.Controls.Add(this.lblPromienZewn);
            this.Controls.Add(this.lblPromienWewn);
            this.Controls.Add(this.chkPokazSciezkeBiegu_Info);
            this.Controls.Add(this.chkPokazSciezkeBiegu);
            this.Controls.Add(this.dkLabelWithLine2);
            this.Controls.Add(this.dkLabelWithLine3);
            this.Controls.Add(this.numInfoOdlOdWewnPoliczka_O);
            this.Controls.Add(this.numKatStopnia);
            this.Controls.Add(this.numKatSchodow);
            this.Controls.Add(this.numOdlegloscOdWewnPoliczka);
            this.Controls.Add(this.numSzerStopniaZabiegowego);
            this.Controls.Add(this.numPromienZewn);
            this.Controls.Add(this.numPromienWewn);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "frmPropsKonstr_O";
            this.Text = "Parametry - Typ O";
            this.Load += new System.EventHandler(this.frmPropsKonstr_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numPromienWewn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPromienZewn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSzerStopniaZabiegowego)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numOdlegloscOdWewnPoliczka)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numKatSchodow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numKatStopnia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numInfoOdlOdWewnPoliczka_O)).EndInit();
            this.panLock_Promienie.ResumeLayout(false);
            this.panLock_Stopien.ResumeLayout(false);
            this.panLock_Katy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picPramsO)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
	
	#endregion
}
}
