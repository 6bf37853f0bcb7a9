using System.ComponentModel;
using System.Windows.Forms;

namespace meldeFen
{
    public partial class CaptionLabel : System.Windows.Forms.Label
    {
        #region Windows Form Designer generated code

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        // Required by the Windows Form Designer
        private IContainer components;
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

    }
}
