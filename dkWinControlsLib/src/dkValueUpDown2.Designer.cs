namespace dkWinControlsLib
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class dkValueUpDown2
    {
        //UserControl overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }
        private global::System.ComponentModel.IContainer components = null;

        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.txtValue = new global::System.Windows.Forms.TextBox();
            this.btnUp = new global::System.Windows.Forms.Button();
            this.btnDown = new global::System.Windows.Forms.Button();
            this.panUpDown = new global::System.Windows.Forms.Panel();
            this.panUpDown.SuspendLayout();
            this.SuspendLayout();
            //
            //txtValue
            //
            this.txtValue.Location = new global::System.Drawing.Point(0, 0);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new global::System.Drawing.Size(72, 20);
            this.txtValue.TabIndex = 0;
            this.txtValue.Text = "";
            //
            //btnUp
            //
            this.btnUp.Location = new global::System.Drawing.Point(0, 0);
            this.btnUp.Name = "btnUp";
            this.btnUp.Size = new global::System.Drawing.Size(12, 9);
            this.btnUp.TabIndex = 1;
            this.btnUp.TabStop = false;
            //
            //btnDown
            //
            this.btnDown.Location = new global::System.Drawing.Point(0, 8);
            this.btnDown.Name = "btnDown";
            this.btnDown.Size = new global::System.Drawing.Size(12, 9);
            this.btnDown.TabIndex = 1;
            this.btnDown.TabStop = false;
            //
            //panUpDown
            //
            this.panUpDown.Controls.Add(this.btnDown);
            this.panUpDown.Controls.Add(this.btnUp);
            this.panUpDown.Location = new global::System.Drawing.Point(59, 1);
            this.panUpDown.Name = "panUpDown";
            this.panUpDown.Size = new global::System.Drawing.Size(16, 16);
            this.panUpDown.TabIndex = 2;
            //
            //dkValueUpDown
            //
            this.Controls.Add(this.panUpDown);
            this.Controls.Add(this.txtValue);
            this.Name = "dkValueUpDown";
            this.Size = new global::System.Drawing.Size(72, 21);
            this.panUpDown.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("txtValue")]
        private global::System.Windows.Forms.TextBox _txtValue;
        internal virtual global::System.Windows.Forms.TextBox txtValue
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _txtValue; }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.Windows.Forms.KeyEventHandler KeyDown_eventHandler = new global::System.Windows.Forms.KeyEventHandler(txtValue_KeyDown);
                global::System.EventHandler GotFocus_eventHandler = new global::System.EventHandler(txtValue_GotFocus);
                global::System.Windows.Forms.KeyEventHandler KeyUp_eventHandler = new global::System.Windows.Forms.KeyEventHandler(txtValue_KeyUp);
                global::System.ComponentModel.CancelEventHandler Validating_eventHandler = new global::System.ComponentModel.CancelEventHandler(txtValue_Validating);
                if (_txtValue != null)
                {
                    _txtValue.KeyDown -= KeyDown_eventHandler;
                    _txtValue.GotFocus -= GotFocus_eventHandler;
                    _txtValue.KeyUp -= KeyUp_eventHandler;
                    _txtValue.Validating -= Validating_eventHandler;
                }
                _txtValue = value;
                if (_txtValue != null)
                {
                    _txtValue.KeyDown += KeyDown_eventHandler;
                    _txtValue.GotFocus += GotFocus_eventHandler;
                    _txtValue.KeyUp += KeyUp_eventHandler;
                    _txtValue.Validating += Validating_eventHandler;
                }
            }
        }
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("btnUp")]
        private global::System.Windows.Forms.Button _btnUp;
        internal virtual global::System.Windows.Forms.Button btnUp
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _btnUp; }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler Click_eventHandler = new global::System.EventHandler(btnUp_Click);
                global::System.Windows.Forms.PaintEventHandler Paint_eventHandler = new global::System.Windows.Forms.PaintEventHandler(btnUp_Paint);
                if (_btnUp != null)
                {
                    _btnUp.Click -= Click_eventHandler;
                    _btnUp.Paint -= Paint_eventHandler;
                }
                _btnUp = value;
                if (_btnUp != null)
                {
                    _btnUp.Click += Click_eventHandler;
                    _btnUp.Paint += Paint_eventHandler;
                }
            }
        }
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("btnDown")]
        private global::System.Windows.Forms.Button _btnDown;
        internal virtual global::System.Windows.Forms.Button btnDown
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _btnDown; }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                global::System.EventHandler Click_eventHandler = new global::System.EventHandler(btnDown_Click);
                global::System.Windows.Forms.PaintEventHandler Paint_eventHandler = new global::System.Windows.Forms.PaintEventHandler(btnDown_Paint);
                if (_btnDown != null)
                {
                    _btnDown.Click -= Click_eventHandler;
                    _btnDown.Paint -= Paint_eventHandler;
                }
                _btnDown = value;
                if (_btnDown != null)
                {
                    _btnDown.Click += Click_eventHandler;
                    _btnDown.Paint += Paint_eventHandler;
                }
            }
        }
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("panUpDown")]
        private global::System.Windows.Forms.Panel _panUpDown;
        internal virtual global::System.Windows.Forms.Panel panUpDown
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get { return _panUpDown; }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set { _panUpDown = value; }
        }
    }
}
