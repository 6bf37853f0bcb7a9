using System;
using System.Drawing;
using System.Windows.Forms;

using Interop.IsLicenseDotNet;

namespace RaldeRio.SP_Presentation
{
    /// <summary>
    /// Okno licencji: klucz licencji (txtKey) sprawdzany przez serwer licencji.
    /// </summary>
    public class frmLicenseQLM : Form
    {
        #region var

        public TextBox txtKey;
        private Label lblKey;
        private Label lblStan;
        private Button btnOK;
        private Button btnAnuluj;

        private LicenseClient m_License = new LicenseClient();
        private bool m_PokazStan;

        #endregion var

        public frmLicenseQLM()
            : this(false)
        {
        }

        /// <param name="pokazStan">True - po otwarciu pokazuje stan licencji dla wpisanego klucza.</param>
        public frmLicenseQLM(bool pokazStan)
        {
            InitializeComponent();
            m_PokazStan = pokazStan;
        }

        /// <summary>
        /// Sprawdza klucz z txtKey w serwerze licencji.
        /// </summary>
        public bool ValidateLicense()
        {
            return m_License.ValidateLicense(txtKey.Text);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            if (m_PokazStan)
            {
                lblStan.Text = ValidateLicense() ? "Licencja aktywna." : "Brak ważnej licencji.";
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (ValidateLicense())
            {
                this.DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                string message = "Nieprawidłowy klucz licencji.";
                MessageBox.Show(message, "StairProject", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        private void InitializeComponent()
        {
            this.lblKey = new System.Windows.Forms.Label();
            this.txtKey = new System.Windows.Forms.TextBox();
            this.lblStan = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnAnuluj = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblKey
            // 
            this.lblKey.AutoSize = true;
            this.lblKey.Location = new System.Drawing.Point(12, 15);
            this.lblKey.Name = "lblKey";
            this.lblKey.Text = "Klucz licencji:";
            // 
            // txtKey
            // 
            this.txtKey.Location = new System.Drawing.Point(12, 35);
            this.txtKey.Name = "txtKey";
            this.txtKey.Size = new System.Drawing.Size(320, 20);
            // 
            // lblStan
            // 
            this.lblStan.AutoSize = true;
            this.lblStan.Location = new System.Drawing.Point(12, 65);
            this.lblStan.Name = "lblStan";
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(176, 90);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.Text = "OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnAnuluj
            // 
            this.btnAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAnuluj.Location = new System.Drawing.Point(257, 90);
            this.btnAnuluj.Name = "btnAnuluj";
            this.btnAnuluj.Size = new System.Drawing.Size(75, 23);
            this.btnAnuluj.Text = "Anuluj";
            // 
            // frmLicenseQLM
            // 
            this.AcceptButton = this.btnOK;
            this.CancelButton = this.btnAnuluj;
            this.ClientSize = new System.Drawing.Size(344, 125);
            this.Controls.Add(this.lblKey);
            this.Controls.Add(this.txtKey);
            this.Controls.Add(this.lblStan);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnAnuluj);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLicenseQLM";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Licencja";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
