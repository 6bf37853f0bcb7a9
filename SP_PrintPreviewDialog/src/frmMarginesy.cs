/*
 * Converts page margins between hundredths of an inch and millimetre boxes for a modal edit. The
 * constructor fills four NumericUpDown boxes from a cloned Margins. OK converts the boxes back
 * into that clone and closes the form, while Cancel closes through its button's DialogResult and
 * leaves the clone unchanged.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace RaldeRio.SP_PrintPreviewDialog
{
public class frmMarginesy : System.Windows.Forms.Form
{
	// Margins hold hundredths of an inch; the boxes show millimetres (1/100 in = 0.254 mm).
	private const decimal MM_NA_SETNA_CALA = 0.254m;

	private Margins _Margins;

	public Margins Margins
	{
		get
		{
			return _Margins;
		}
	}

	private System.Windows.Forms.Label lblLewy;
	private System.Windows.Forms.Label lblPrawy;
	private System.Windows.Forms.Label lblGorny;
	private System.Windows.Forms.Label lblDolny;
	private System.Windows.Forms.NumericUpDown numLewy;
	private System.Windows.Forms.NumericUpDown numPrawy;
	private System.Windows.Forms.NumericUpDown numGorny;
	private System.Windows.Forms.NumericUpDown numDolny;
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Button btnAnuluj;

	public frmMarginesy(Margins margins)
	{
		InitializeComponent();

		// The dialog works on its own copy; the caller reads Margins back only after OK.
		_Margins = (Margins)margins.Clone();
		// For example, Left 100 shows as 25.4 mm, while a side above 1968 would exceed the 500 mm
		// Maximum and setting Value would throw.
		numLewy.Value = _Margins.Left * MM_NA_SETNA_CALA;
		numPrawy.Value = _Margins.Right * MM_NA_SETNA_CALA;
		numGorny.Value = _Margins.Top * MM_NA_SETNA_CALA;
		numDolny.Value = _Margins.Bottom * MM_NA_SETNA_CALA;
	}

	private void InitializeComponent()
	{
		this.lblLewy = new System.Windows.Forms.Label();
		this.lblPrawy = new System.Windows.Forms.Label();
		this.lblGorny = new System.Windows.Forms.Label();
		this.lblDolny = new System.Windows.Forms.Label();
		this.numLewy = new System.Windows.Forms.NumericUpDown();
		this.numPrawy = new System.Windows.Forms.NumericUpDown();
		this.numGorny = new System.Windows.Forms.NumericUpDown();
		this.numDolny = new System.Windows.Forms.NumericUpDown();
		this.btnOK = new System.Windows.Forms.Button();
		this.btnAnuluj = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// lblLewy
		// 
		this.lblLewy.AutoSize = true;
		this.lblLewy.Location = new Point(12, 15);
		this.lblLewy.Name = "lblLewy";
		this.lblLewy.Text = "Lewy [mm]:";
		// 
		// numLewy
		// 
		this.numLewy.DecimalPlaces = 1;
		this.numLewy.Location = new Point(100, 12);
		this.numLewy.Maximum = 500m;
		this.numLewy.Name = "numLewy";
		this.numLewy.Size = new Size(80, 20);
		this.numLewy.TabIndex = 0;
		// 
		// lblPrawy
		// 
		this.lblPrawy.AutoSize = true;
		this.lblPrawy.Location = new Point(12, 41);
		this.lblPrawy.Name = "lblPrawy";
		this.lblPrawy.Text = "Prawy [mm]:";
		// 
		// numPrawy
		// 
		this.numPrawy.DecimalPlaces = 1;
		this.numPrawy.Location = new Point(100, 38);
		this.numPrawy.Maximum = 500m;
		this.numPrawy.Name = "numPrawy";
		this.numPrawy.Size = new Size(80, 20);
		this.numPrawy.TabIndex = 1;
		// 
		// lblGorny
		// 
		this.lblGorny.AutoSize = true;
		this.lblGorny.Location = new Point(12, 67);
		this.lblGorny.Name = "lblGorny";
		this.lblGorny.Text = "Górny [mm]:";
		// 
		// numGorny
		// 
		this.numGorny.DecimalPlaces = 1;
		this.numGorny.Location = new Point(100, 64);
		this.numGorny.Maximum = 500m;
		this.numGorny.Name = "numGorny";
		this.numGorny.Size = new Size(80, 20);
		this.numGorny.TabIndex = 2;
		// 
		// lblDolny
		// 
		this.lblDolny.AutoSize = true;
		this.lblDolny.Location = new Point(12, 93);
		this.lblDolny.Name = "lblDolny";
		this.lblDolny.Text = "Dolny [mm]:";
		// 
		// numDolny
		// 
		this.numDolny.DecimalPlaces = 1;
		this.numDolny.Location = new Point(100, 90);
		this.numDolny.Maximum = 500m;
		this.numDolny.Name = "numDolny";
		this.numDolny.Size = new Size(80, 20);
		this.numDolny.TabIndex = 3;
		// 
		// btnOK
		// 
		this.btnOK.Location = new Point(12, 126);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new Size(80, 23);
		this.btnOK.TabIndex = 4;
		this.btnOK.Text = "OK";
		this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		// 
		// btnAnuluj
		// 
		this.btnAnuluj.DialogResult = DialogResult.Cancel;
		this.btnAnuluj.Location = new Point(100, 126);
		this.btnAnuluj.Name = "btnAnuluj";
		this.btnAnuluj.Size = new Size(80, 23);
		this.btnAnuluj.TabIndex = 5;
		this.btnAnuluj.Text = "Anuluj";
		// 
		// frmMarginesy
		// 
		this.AcceptButton = this.btnOK;
		this.CancelButton = this.btnAnuluj;
		this.ClientSize = new Size(194, 161);
		this.Controls.Add(this.lblLewy);
		this.Controls.Add(this.numLewy);
		this.Controls.Add(this.lblPrawy);
		this.Controls.Add(this.numPrawy);
		this.Controls.Add(this.lblGorny);
		this.Controls.Add(this.numGorny);
		this.Controls.Add(this.lblDolny);
		this.Controls.Add(this.numDolny);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.btnAnuluj);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "frmMarginesy";
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = "Marginesy";
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private void btnOK_Click(object sender, EventArgs e)
	{
		// Dividing reverses the display conversion and rounds to whole hundredths: 25.4 mm gives
		// 100, and 10.0 mm gives 39.37, which is stored as 39.
		_Margins.Left = (int)Math.Round(numLewy.Value / MM_NA_SETNA_CALA);
		_Margins.Right = (int)Math.Round(numPrawy.Value / MM_NA_SETNA_CALA);
		_Margins.Top = (int)Math.Round(numGorny.Value / MM_NA_SETNA_CALA);
		_Margins.Bottom = (int)Math.Round(numDolny.Value / MM_NA_SETNA_CALA);
		DialogResult = DialogResult.OK;
	}
}
}
