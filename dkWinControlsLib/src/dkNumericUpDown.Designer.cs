using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace dkWinControlsLib
{
    public class dkNumericUpDown : NumericUpDown
    {
        private IContainer components;

        public dkNumericUpDown() : base()
        {
            InitializeComponent();
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        public override void DownButton()
        {
        }

        public override void UpButton()
        {
        }

        protected override void UpdateEditText()
        {
        }

        protected override void OnEnter(EventArgs e)
        {
            Select(0, string.Format("{0:F1}", Value).Length);
        }
    }
}
