/*
 * Shows the opening values of one Schody2D in numeric boxes and writes them back on OK. The boxes
 * are created in code: AddRow places a caption and a box at a given height, and AddMax copies the
 * decimals, limit and size of a min box and puts the copy to its right, so each range row is one
 * pair. Load fills every box from data.OS, and btnOK_Click reads them back in the same order
 * before closing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GarbeLor;

namespace SP_Forms
{
	/// <summary>
	/// Dialog editing the ceiling opening (Data.OS) of a stair: its sizes and the ranges used
	/// to fit the stair to the opening. OK writes the values into the same cOtworWstropie
	/// object, which all stairs of the project share; Cancel leaves it unchanged.
	/// </summary>
	public class frmOtworWstropie : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox grpWymiary;
		private System.Windows.Forms.GroupBox grpZakresy;
		private System.Windows.Forms.NumericUpDown numWymDolny;
		private System.Windows.Forms.NumericUpDown numWymSrodk;
		private System.Windows.Forms.NumericUpDown numWymGorny;
		private System.Windows.Forms.NumericUpDown numSrednica;
		private System.Windows.Forms.NumericUpDown numMinSzerStopnia;
		private System.Windows.Forms.NumericUpDown numMaxSzerStopnia;
		private System.Windows.Forms.NumericUpDown numMinSzerBiegu;
		private System.Windows.Forms.NumericUpDown numMaxSzerBiegu;
		private System.Windows.Forms.NumericUpDown numMinSzerPrzedSpocz;
		private System.Windows.Forms.NumericUpDown numMaxSzerPrzedSpocz;
		private System.Windows.Forms.NumericUpDown numMinSzerZaSpocz;
		private System.Windows.Forms.NumericUpDown numMaxSzerZaSpocz;
		private System.Windows.Forms.NumericUpDown numMinLiczbaStZab;
		private System.Windows.Forms.NumericUpDown numMaxLiczbaStZab;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnAnuluj;

		/// <summary>
		/// Set only by the constructor; Load and OK both go through it to data.OS, so neither may
		/// be null when the form is shown.
		/// </summary>
		private Schody2D data;

		public frmOtworWstropie(Schody2D myData)
		{
			InitializeComponent();
			data = myData;
		}

		/// <summary>
		/// Anuluj closes through CancelButton and its own DialogResult, while OK has none and
		/// closes only when btnOK_Click sets it.
		/// </summary>
		private void InitializeComponent()
		{
			this.grpWymiary = new System.Windows.Forms.GroupBox();
			this.grpZakresy = new System.Windows.Forms.GroupBox();
			this.btnOK = new System.Windows.Forms.Button();
			this.btnAnuluj = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// grpWymiary
			// 
			this.grpWymiary.Location = new System.Drawing.Point(8, 8);
			this.grpWymiary.Name = "grpWymiary";
			this.grpWymiary.Size = new System.Drawing.Size(348, 124);
			this.grpWymiary.Text = "Wymiary otworu";
			this.numWymDolny = AddRow(this.grpWymiary, 20, "Wymiar dolny:", 1);
			this.numWymSrodk = AddRow(this.grpWymiary, 44, "Wymiar środkowy:", 1);
			this.numWymGorny = AddRow(this.grpWymiary, 68, "Wymiar górny:", 1);
			this.numSrednica = AddRow(this.grpWymiary, 92, "Średnica:", 1);
			// 
			// grpZakresy
			// 
			this.grpZakresy.Location = new System.Drawing.Point(8, 140);
			this.grpZakresy.Name = "grpZakresy";
			this.grpZakresy.Size = new System.Drawing.Size(348, 160);
			this.grpZakresy.Text = "Zakresy dopasowania (min - max)";
			this.numMinSzerStopnia = AddRow(this.grpZakresy, 20, "Szerokość stopnia:", 1);
			this.numMaxSzerStopnia = AddMax(this.grpZakresy, this.numMinSzerStopnia);
			this.numMinSzerBiegu = AddRow(this.grpZakresy, 44, "Szerokość biegu:", 1);
			this.numMaxSzerBiegu = AddMax(this.grpZakresy, this.numMinSzerBiegu);
			this.numMinSzerPrzedSpocz = AddRow(this.grpZakresy, 68, "Szerokość przed spocznikiem:", 1);
			this.numMaxSzerPrzedSpocz = AddMax(this.grpZakresy, this.numMinSzerPrzedSpocz);
			this.numMinSzerZaSpocz = AddRow(this.grpZakresy, 92, "Szerokość za spocznikiem:", 1);
			this.numMaxSzerZaSpocz = AddMax(this.grpZakresy, this.numMinSzerZaSpocz);
			this.numMinLiczbaStZab = AddRow(this.grpZakresy, 116, "Liczba stopni zabiegowych:", 0);
			this.numMaxLiczbaStZab = AddMax(this.grpZakresy, this.numMinLiczbaStZab);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(200, 310);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnAnuluj
			// 
			this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnAnuluj.Location = new System.Drawing.Point(281, 310);
			this.btnAnuluj.Name = "btnAnuluj";
			this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
			this.btnAnuluj.Text = "Anuluj";
			// 
			// frmOtworWstropie
			// 
			this.AcceptButton = this.btnOK;
			this.CancelButton = this.btnAnuluj;
			this.ClientSize = new System.Drawing.Size(364, 342);
			this.Controls.Add(this.grpWymiary);
			this.Controls.Add(this.grpZakresy);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnAnuluj);
			this.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(238)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmOtworWstropie";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Otwór w stropie";
			this.Load += new System.EventHandler(this.frmOtworWstropie_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Adds a caption and a value box (the min box of a range row) at the given height.
		/// </summary>
		private static NumericUpDown AddRow(GroupBox grp, int y, string text, int decimalPlaces)
		{
			Label lbl = new Label();
			lbl.AutoSize = true;
			lbl.Location = new Point(12, y + 2);
			lbl.Text = text;
			grp.Controls.Add(lbl);

			NumericUpDown num = new NumericUpDown();
			num.DecimalPlaces = decimalPlaces;
			// Every box, the max ones included, accepts 0 to 100000; an OS value outside that
			// range makes Load throw when it sets Value.
			num.Maximum = 100000;
			num.Location = new Point(184, y);
			num.Size = new Size(72, 22);
			grp.Controls.Add(num);
			return num;
		}

		/// <summary>
		/// Adds the max box of a range row beside its min box.
		/// </summary>
		private static NumericUpDown AddMax(GroupBox grp, NumericUpDown numMin)
		{
			NumericUpDown num = new NumericUpDown();
			num.DecimalPlaces = numMin.DecimalPlaces;
			num.Maximum = numMin.Maximum;
			// Right is read from the min box, which is already placed, so with min at x 184 and
			// width 72 the max box lands at x 264 on the same row.
			num.Location = new Point(numMin.Right + 8, numMin.Top);
			num.Size = numMin.Size;
			grp.Controls.Add(num);
			return num;
		}

		private void frmOtworWstropie_Load(object sender, EventArgs e)
		{
			cOtworWstropie os = data.OS;
			// Float to decimal; a NaN or infinite value throws OverflowException here.
			numWymDolny.Value = (decimal)os.WymDolny;
			numWymSrodk.Value = (decimal)os.WymSrodk;
			numWymGorny.Value = (decimal)os.WymGorny;
			numSrednica.Value = (decimal)os.Srednica;
			numMinSzerStopnia.Value = (decimal)os.MinSzerStopnia;
			numMaxSzerStopnia.Value = (decimal)os.MaxSzerStopnia;
			numMinSzerBiegu.Value = (decimal)os.MinSzerBiegu;
			numMaxSzerBiegu.Value = (decimal)os.MaxSzerBiegu;
			numMinSzerPrzedSpocz.Value = (decimal)os.MinSzerPrzedSpocz;
			numMaxSzerPrzedSpocz.Value = (decimal)os.MaxSzerPrzedSpocz;
			numMinSzerZaSpocz.Value = (decimal)os.MinSzerZaSpocz;
			numMaxSzerZaSpocz.Value = (decimal)os.MaxSzerZaSpocz;
			// Whole counts convert to decimal with no cast; this row's boxes show no decimal
			// places.
			numMinLiczbaStZab.Value = os.MinLiczbaStZab;
			numMaxLiczbaStZab.Value = os.MaxLiczbaStZab;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// The opening object is shared by the whole project, so it is changed in place.
			cOtworWstropie os = data.OS;
			os.WymDolny = (float)numWymDolny.Value;
			os.WymSrodk = (float)numWymSrodk.Value;
			os.WymGorny = (float)numWymGorny.Value;
			os.Srednica = (float)numSrednica.Value;
			os.MinSzerStopnia = (float)numMinSzerStopnia.Value;
			os.MaxSzerStopnia = (float)numMaxSzerStopnia.Value;
			os.MinSzerBiegu = (float)numMinSzerBiegu.Value;
			os.MaxSzerBiegu = (float)numMaxSzerBiegu.Value;
			os.MinSzerPrzedSpocz = (float)numMinSzerPrzedSpocz.Value;
			os.MaxSzerPrzedSpocz = (float)numMaxSzerPrzedSpocz.Value;
			os.MinSzerZaSpocz = (float)numMinSzerZaSpocz.Value;
			os.MaxSzerZaSpocz = (float)numMaxSzerZaSpocz.Value;
			// The cast truncates toward zero; this box shows no decimals.
			os.MinLiczbaStZab = (int)numMinLiczbaStZab.Value;
			os.MaxLiczbaStZab = (int)numMaxLiczbaStZab.Value;

			// Setting DialogResult closes the modal dialog and hands that result back to
			// ShowDialog.
			DialogResult = DialogResult.OK;
		}
	}
}
