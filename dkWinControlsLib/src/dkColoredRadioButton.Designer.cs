using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dkWinControlsLib
{
    public class dkColoredRadioButton : RadioButton
    {
        private Color iCheckedColor;
        private Color iUncheckedColor;

        private IContainer components;

        public Color CheckedColor
        {
            get { return iCheckedColor; }
            set { iCheckedColor = value; }
        }
        public Color UncheckedColor
        {
            get { return iUncheckedColor; }
            set { iUncheckedColor = value; }
        }

        public dkColoredRadioButton() : base()
        {
            CheckedChanged += new EventHandler(dkColoredRadioButton_CheckedChanged);

            iCheckedColor = Color.FromArgb(212, 208, 200);
            iUncheckedColor = SystemColors.Control;

            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        private void dkColoredRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (Checked)
                BackColor = CheckedColor;
            else
                BackColor = UncheckedColor;
        }
    }
}
