using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace dkWinControlsLib
{
    public class dkValueUpDown : UserControl
    {
        public delegate void NumValueChangedEventHandler();
        private decimal iNumValue;

        private int iUpDownWidth;
        private float iUpDownStep;
        private int iNumDecimalPlaces;

        private FlatStyle iControlFlatStyle;

        private IContainer components;

        public static event NumValueChangedEventHandler NumValueChanged;

        private void DisplayValue()
        {
            string toPrint;
            if (iNumDecimalPlaces == 1)
                toPrint = "{0:F1}";
            else if (iNumDecimalPlaces == 2)
                toPrint = "{0:F2}";
            else
                toPrint = "{0:F0}";

            txtValue.Text = string.Format(toPrint, NumValue);
        }

        private void ChangeComponentsSize()
        {
            txtValue.Size = new Size(Width, Height);
        }

        public decimal NumValue
        {
            get { return iNumValue; }

            set {
                if (iNumValue.CompareTo(value) != 0)
                {
                    iNumValue = value;
                    DisplayValue();

                    NumValueChangedEventHandler numValueChangedHandler = NumValueChanged;
                    if(numValueChangedHandler != null)
                        numValueChangedHandler();
                }
            }
        }
        public int UpDownWidth
        {
            get { return iUpDownWidth; }
            set { 
                iUpDownWidth = value;

                ChangeComponentsSize();
            }
        }
        public float UpDownStep
        {
            get { return iUpDownStep; }
            set { iUpDownStep = value; }
        }
        public int NumDecimalPlaces
        {
            get { return iNumDecimalPlaces; }
            set { iNumDecimalPlaces = value; }
        }
        public FlatStyle ControlFlatStyle
        {
            get { return iControlFlatStyle; }
            set { iControlFlatStyle = value; }
        }

        public dkValueUpDown() : base()
        {
            iNumValue = 0;
            iUpDownWidth = 12;
            iUpDownStep = 1;
            iNumDecimalPlaces = 1;
            iControlFlatStyle = FlatStyle.Popup;

            InitializeComponent();
            DisplayValue();

            Size = new Size(72, 21);

            ChangeComponentsSize();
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
            this.txtValue = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // txtValue
            // 
            this.txtValue.Location = new System.Drawing.Point(0, 0);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(72, 20);
            this.txtValue.TabIndex = 0;
            this.txtValue.Text = "";
            this.Controls.Add(this.txtValue);
            // 
            // dkValueUpDown
            // 
            this.Name = "dkValueUpDown";
            this.Size = new System.Drawing.Size(72, 21);
            this.ResumeLayout(false);
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        internal virtual TextBox txtValue
        {
            get
            {
                return _txtValue;
            }
            [System.Diagnostics.DebuggerStepThrough()]
            set
            {
                CancelEventHandler __valEvWrapper = new CancelEventHandler(txtValue_Validating);
                EventHandler __gEvWrapper = new EventHandler(txtValue_GotFocus);
                EventHandler __vEvWrapper = new EventHandler(txtValue_Validated);
                if (_txtValue != null)
                {
                    _txtValue.Validating -= __valEvWrapper;
                    _txtValue.GotFocus -= __gEvWrapper;
                    _txtValue.Validated -= __vEvWrapper;
                }
                _txtValue = value;
                if (_txtValue != null)
                {
                    _txtValue.Validating += __valEvWrapper;
                    _txtValue.GotFocus += __gEvWrapper;
                    _txtValue.Validated += __vEvWrapper;
                }
            }
        }
        private System.Windows.Forms.TextBox _txtValue;

        private void txtValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            decimal parsed;
            if (!Information.IsNumeric(txtValue.Text) || !decimal.TryParse(txtValue.Text, NumberStyles.Any, NumberFormatInfo.CurrentInfo, out parsed))
                e.Cancel = true;
        }

        private void txtValue_Validated(object sender, EventArgs e)
        {
            NumValue = decimal.Parse(txtValue.Text, NumberStyles.Any);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            txtValue.Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            ChangeComponentsSize();
        }

        private void txtValue_GotFocus(object sender, EventArgs e)
        {
            txtValue.SelectAll();
        }
    }
}
