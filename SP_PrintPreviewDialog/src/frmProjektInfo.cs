/*
 * Edits the eight text properties of a cProjektInfo in place. The constructor loads each property
 * into its own text box. The OK handler writes every box back to the same object and then sets
 * DialogResult to OK, which closes the modal form, while Cancel closes through its button's
 * DialogResult and writes nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;

namespace RaldeRio.SP_PrintPreviewDialog
{
public class frmProjektInfo : System.Windows.Forms.Form
{
	private cProjektInfo _ProjektInfo;

	private System.Windows.Forms.Label lblTytulProjektu;
	private System.Windows.Forms.Label lblNrProjektu;
	private System.Windows.Forms.Label lblInwestor;
	private System.Windows.Forms.Label lblTytulRysunku;
	private System.Windows.Forms.Label lblNrRysunku;
	private System.Windows.Forms.Label lblOpracowal;
	private System.Windows.Forms.Label lblOpis;
	private System.Windows.Forms.TextBox txtTytulProjektu;
	private System.Windows.Forms.TextBox txtNrProjektu;
	/// <summary>
	/// Two boxes share the one Inwestor label, one for Inwestor_1 and one for Inwestor_2.
	/// </summary>
	private System.Windows.Forms.TextBox txtInwestor_1;
	private System.Windows.Forms.TextBox txtInwestor_2;
	// The callers switch these two on or off: the drawing title and number belong to a printout.
	public System.Windows.Forms.TextBox txtTytulRysunku;
	public System.Windows.Forms.TextBox txtNrRysunku;
	private System.Windows.Forms.TextBox txtOpracowal;
	private System.Windows.Forms.TextBox txtOpis;
	private System.Windows.Forms.Button btnOK;
	private System.Windows.Forms.Button btnAnuluj;

	/// <summary>
	/// projektInfo must not be null, because the first property read dereferences it.
	/// </summary>
	public frmProjektInfo(cProjektInfo projektInfo)
	{
		InitializeComponent();

		// The dialog edits the project's own object, and only on OK.
		_ProjektInfo = projektInfo;
		txtTytulProjektu.Text = _ProjektInfo.TytulProjektu;
		txtNrProjektu.Text = _ProjektInfo.NrProjektu;
		txtInwestor_1.Text = _ProjektInfo.Inwestor_1;
		txtInwestor_2.Text = _ProjektInfo.Inwestor_2;
		txtTytulRysunku.Text = _ProjektInfo.TytulRysunku;
		txtNrRysunku.Text = _ProjektInfo.NrRysunku;
		txtOpracowal.Text = _ProjektInfo.Opracowal;
		txtOpis.Text = _ProjektInfo.Opis;
	}

	private void InitializeComponent()
	{
		this.lblTytulProjektu = new System.Windows.Forms.Label();
		this.lblNrProjektu = new System.Windows.Forms.Label();
		this.lblInwestor = new System.Windows.Forms.Label();
		this.lblTytulRysunku = new System.Windows.Forms.Label();
		this.lblNrRysunku = new System.Windows.Forms.Label();
		this.lblOpracowal = new System.Windows.Forms.Label();
		this.lblOpis = new System.Windows.Forms.Label();
		this.txtTytulProjektu = new System.Windows.Forms.TextBox();
		this.txtNrProjektu = new System.Windows.Forms.TextBox();
		this.txtInwestor_1 = new System.Windows.Forms.TextBox();
		this.txtInwestor_2 = new System.Windows.Forms.TextBox();
		this.txtTytulRysunku = new System.Windows.Forms.TextBox();
		this.txtNrRysunku = new System.Windows.Forms.TextBox();
		this.txtOpracowal = new System.Windows.Forms.TextBox();
		this.txtOpis = new System.Windows.Forms.TextBox();
		this.btnOK = new System.Windows.Forms.Button();
		this.btnAnuluj = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// lblTytulProjektu
		// 
		this.lblTytulProjektu.AutoSize = true;
		this.lblTytulProjektu.Location = new Point(12, 15);
		this.lblTytulProjektu.Name = "lblTytulProjektu";
		this.lblTytulProjektu.Text = "Tytuł projektu:";
		// 
		// txtTytulProjektu
		// 
		this.txtTytulProjektu.Location = new Point(110, 12);
		this.txtTytulProjektu.Name = "txtTytulProjektu";
		this.txtTytulProjektu.Size = new Size(270, 20);
		this.txtTytulProjektu.TabIndex = 0;
		// 
		// lblNrProjektu
		// 
		this.lblNrProjektu.AutoSize = true;
		this.lblNrProjektu.Location = new Point(12, 41);
		this.lblNrProjektu.Name = "lblNrProjektu";
		this.lblNrProjektu.Text = "Nr projektu:";
		// 
		// txtNrProjektu
		// 
		this.txtNrProjektu.Location = new Point(110, 38);
		this.txtNrProjektu.Name = "txtNrProjektu";
		this.txtNrProjektu.Size = new Size(270, 20);
		this.txtNrProjektu.TabIndex = 1;
		// 
		// lblInwestor
		// 
		this.lblInwestor.AutoSize = true;
		this.lblInwestor.Location = new Point(12, 67);
		this.lblInwestor.Name = "lblInwestor";
		this.lblInwestor.Text = "Inwestor:";
		// 
		// txtInwestor_1
		// 
		this.txtInwestor_1.Location = new Point(110, 64);
		this.txtInwestor_1.Name = "txtInwestor_1";
		this.txtInwestor_1.Size = new Size(270, 20);
		this.txtInwestor_1.TabIndex = 2;
		// 
		// txtInwestor_2
		// 
		this.txtInwestor_2.Location = new Point(110, 90);
		this.txtInwestor_2.Name = "txtInwestor_2";
		this.txtInwestor_2.Size = new Size(270, 20);
		this.txtInwestor_2.TabIndex = 3;
		// 
		// lblTytulRysunku
		// 
		this.lblTytulRysunku.AutoSize = true;
		this.lblTytulRysunku.Location = new Point(12, 119);
		this.lblTytulRysunku.Name = "lblTytulRysunku";
		this.lblTytulRysunku.Text = "Tytuł rysunku:";
		// 
		// txtTytulRysunku
		// 
		this.txtTytulRysunku.Location = new Point(110, 116);
		this.txtTytulRysunku.Name = "txtTytulRysunku";
		this.txtTytulRysunku.Size = new Size(270, 20);
		this.txtTytulRysunku.TabIndex = 4;
		// 
		// lblNrRysunku
		// 
		this.lblNrRysunku.AutoSize = true;
		this.lblNrRysunku.Location = new Point(12, 145);
		this.lblNrRysunku.Name = "lblNrRysunku";
		this.lblNrRysunku.Text = "Nr rysunku:";
		// 
		// txtNrRysunku
		// 
		this.txtNrRysunku.Location = new Point(110, 142);
		this.txtNrRysunku.Name = "txtNrRysunku";
		this.txtNrRysunku.Size = new Size(270, 20);
		this.txtNrRysunku.TabIndex = 5;
		// 
		// lblOpracowal
		// 
		this.lblOpracowal.AutoSize = true;
		this.lblOpracowal.Location = new Point(12, 171);
		this.lblOpracowal.Name = "lblOpracowal";
		this.lblOpracowal.Text = "Opracował:";
		// 
		// txtOpracowal
		// 
		this.txtOpracowal.Location = new Point(110, 168);
		this.txtOpracowal.Name = "txtOpracowal";
		this.txtOpracowal.Size = new Size(270, 20);
		this.txtOpracowal.TabIndex = 6;
		// 
		// lblOpis
		// 
		this.lblOpis.AutoSize = true;
		this.lblOpis.Location = new Point(12, 197);
		this.lblOpis.Name = "lblOpis";
		this.lblOpis.Text = "Opis:";
		// 
		// txtOpis
		// 
		this.txtOpis.Location = new Point(110, 194);
		this.txtOpis.Multiline = true;
		this.txtOpis.Name = "txtOpis";
		this.txtOpis.ScrollBars = ScrollBars.Vertical;
		this.txtOpis.Size = new Size(270, 80);
		this.txtOpis.TabIndex = 7;
		// 
		// btnOK
		// 
		this.btnOK.Location = new Point(214, 286);
		this.btnOK.Name = "btnOK";
		this.btnOK.Size = new Size(80, 23);
		this.btnOK.TabIndex = 8;
		this.btnOK.Text = "OK";
		this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		// 
		// btnAnuluj
		// 
		this.btnAnuluj.DialogResult = DialogResult.Cancel;
		this.btnAnuluj.Location = new Point(300, 286);
		this.btnAnuluj.Name = "btnAnuluj";
		this.btnAnuluj.Size = new Size(80, 23);
		this.btnAnuluj.TabIndex = 9;
		this.btnAnuluj.Text = "Anuluj";
		// 
		// frmProjektInfo
		// 
		this.AcceptButton = this.btnOK;
		this.CancelButton = this.btnAnuluj;
		this.ClientSize = new Size(394, 321);
		this.Controls.Add(this.lblTytulProjektu);
		this.Controls.Add(this.txtTytulProjektu);
		this.Controls.Add(this.lblNrProjektu);
		this.Controls.Add(this.txtNrProjektu);
		this.Controls.Add(this.lblInwestor);
		this.Controls.Add(this.txtInwestor_1);
		this.Controls.Add(this.txtInwestor_2);
		this.Controls.Add(this.lblTytulRysunku);
		this.Controls.Add(this.txtTytulRysunku);
		this.Controls.Add(this.lblNrRysunku);
		this.Controls.Add(this.txtNrRysunku);
		this.Controls.Add(this.lblOpracowal);
		this.Controls.Add(this.txtOpracowal);
		this.Controls.Add(this.lblOpis);
		this.Controls.Add(this.txtOpis);
		this.Controls.Add(this.btnOK);
		this.Controls.Add(this.btnAnuluj);
		this.FormBorderStyle = FormBorderStyle.FixedDialog;
		this.MaximizeBox = false;
		this.MinimizeBox = false;
		this.Name = "frmProjektInfo";
		this.ShowInTaskbar = false;
		this.StartPosition = FormStartPosition.CenterParent;
		this.Text = "Dane projektowe";
		this.ResumeLayout(false);
		this.PerformLayout();
	}

	private void btnOK_Click(object sender, EventArgs e)
	{
		// Every box is written back unconditionally, the two public ones included, so untouched
		// fields are rewritten with the text they were loaded with.
		_ProjektInfo.TytulProjektu = txtTytulProjektu.Text;
		_ProjektInfo.NrProjektu = txtNrProjektu.Text;
		_ProjektInfo.Inwestor_1 = txtInwestor_1.Text;
		_ProjektInfo.Inwestor_2 = txtInwestor_2.Text;
		_ProjektInfo.TytulRysunku = txtTytulRysunku.Text;
		_ProjektInfo.NrRysunku = txtNrRysunku.Text;
		_ProjektInfo.Opracowal = txtOpracowal.Text;
		_ProjektInfo.Opis = txtOpis.Text;
		// Set after all writes; btnOK has no DialogResult of its own, so this is what closes the
		// form.
		DialogResult = DialogResult.OK;
	}
}
}
