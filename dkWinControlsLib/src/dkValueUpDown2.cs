/*
 * Builds a numeric up/down input from a text box and two small arrow buttons held in a panel at
 * its right edge. The decimal value lives in one field, and changes from the buttons, the arrow
 * keys and typed text all go through the NumValue setter, which reformats the text box and raises
 * NumValueChanged. Typed text is parsed back only when the box validates. Layout is recomputed
 * from the control's size and the button width whenever either changes.
 */
namespace dkWinControlsLib
{
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.CompilerServices;
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Globalization;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    public partial class dkValueUpDown2 : UserControl
    {
        // Events
        public event NumValueChangedEventHandler NumValueChanged
        {
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            add
            {
                this.NumValueChangedEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode]
            remove
            {
                this.NumValueChangedEvent -= value;
            }
        }
        // Fields
        private NumValueChangedEventHandler NumValueChangedEvent;
        private decimal iNumValue;
        private int iUpDownWidth;
        /// <summary>
        /// Kept as a float and converted to decimal on each step, so the step is not stored as a
        /// decimal.
        /// </summary>
        private float iUpDownStep;
        /// <summary>
        /// Only 1 and 2 have their own format in DisplayValue; any other value, 0 included, shows
        /// whole numbers.
        /// </summary>
        private int iNumDecimalPlaces;
        private FlatStyle iControlFlatStyle;
        // Methods
        public dkValueUpDown2()
        {
            this.iNumValue = 0M;
            this.iUpDownWidth = 12;
            this.iUpDownStep = 1F;
            this.iNumDecimalPlaces = 1;
            this.iControlFlatStyle = FlatStyle.Popup;
            this.InitializeComponent();
            // Needs txtValue from InitializeComponent; with the defaults above the box first shows
            // 0.0 in the current culture's format.
            this.DisplayValue();
            this.Size = new System.Drawing.Size(0x48, 0x15);
            // Called directly because the size set above can equal the designer's 72 by 21, in
            // which case no size change may be raised to lay out the parts.
            this.ChangeComponentsSize();
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            // No lower or upper bound is applied, so repeated clicks can go below zero.
            this.NumValue = decimal.Subtract(this.NumValue, new decimal(this.iUpDownStep));
            this.txtValue.Focus();
            // Clears the full selection that the GotFocus handler makes, leaving the caret at the
            // start.
            this.txtValue.Select(0, 0);
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            this.NumValue = decimal.Add(this.NumValue, new decimal(this.iUpDownStep));
            this.txtValue.Focus();
            this.txtValue.Select(0, 0);
        }

        private void btnDown_Paint(object sender, PaintEventArgs e)
        {
            // Draws a flat scroll arrow filling the button's client area.
            ControlPaint.DrawScrollButton(e.Graphics, this.btnDown.ClientRectangle, ScrollButton.Down, ButtonState.Flat);
        }

        private void btnUp_Paint(object sender, PaintEventArgs e)
        {
            ControlPaint.DrawScrollButton(e.Graphics, this.btnUp.ClientRectangle, ScrollButton.Up, ButtonState.Flat);
        }

        private void ChangeComponentsSize()
        {
            this.txtValue.Size = new System.Drawing.Size(this.Width, this.Height);
            this.panUpDown.Visible = false;
            // With a 72-wide control and the default width of 12, the panel is 13 wide and placed
            // at x = 72 - 13 - 1 = 58.
            this.panUpDown.Size = new System.Drawing.Size(checked(this.iUpDownWidth + 1), checked(this.Height - 2));
            this.panUpDown.Location = new System.Drawing.Point(checked(this.txtValue.Width - this.panUpDown.Width - 1), 1);
            this.btnUp.Visible = false;
            this.btnDown.Visible = false;
            this.btnUp.Parent = this.panUpDown;
            this.btnDown.Parent = this.panUpDown;
            // Buttons share the text box height minus 5, halved; a 20-pixel box gives
            // Math.Round(7.5) = 8, since halves round to even, putting the down button at y = 10.
            this.btnUp.Size = new System.Drawing.Size(this.iUpDownWidth, checked((int)Math.Round((this.txtValue.Height - 5) / 2d)));
            this.btnDown.Size = new System.Drawing.Size(this.iUpDownWidth, checked((int)Math.Round((this.txtValue.Height - 5) / 2d)));
            this.btnUp.Location = new System.Drawing.Point(0, 1);
            this.btnDown.Location = new System.Drawing.Point(0, checked(this.btnUp.Height + 2));
            this.btnUp.Visible = true;
            this.btnDown.Visible = true;
            this.panUpDown.Visible = true;
        }

        private void DisplayValue()
        {
            switch (this.iNumDecimalPlaces)
            {
                case 1:
                    {
                        this.txtValue.Text = string.Format("{0:F1}", this.NumValue);
                        return;
                    }
                case 2:
                    {
                        this.txtValue.Text = string.Format("{0:F2}", this.NumValue);
                        return;
                    }
            }
            this.txtValue.Text = string.Format("{0:F0}", this.NumValue);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The base method is not called, so this only asks the child controls to repaint.
            this.txtValue.Invalidate();
            this.btnUp.Invalidate();
            this.btnDown.Invalidate();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            this.ChangeComponentsSize();
        }

        private void txtValue_GotFocus(object sender, EventArgs e)
        {
            this.txtValue.SelectAll();
        }

        private void txtValue_KeyDown(object sender, KeyEventArgs e)
        {
            // Down acts on key down, so it repeats while the key is held; Up below acts on key up,
            // once per release.
            if (e.KeyCode == Keys.Down)
            {
                this.NumValue = decimal.Subtract(this.NumValue, new decimal(this.iUpDownStep));
            }
        }

        private void txtValue_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                this.NumValue = decimal.Add(this.NumValue, new decimal(this.iUpDownStep));
            }
        }

        private void txtValue_Validating(object sender, CancelEventArgs e)
        {
            // Non-numeric text, or text that does not fit a decimal, cancels validation, which holds
            // focus in the box until the entry is corrected.
            decimal parsed;
            if (Versioned.IsNumeric(this.txtValue.Text) && decimal.TryParse(this.txtValue.Text, NumberStyles.Any, NumberFormatInfo.CurrentInfo, out parsed))
            {
                // The setter reformats the text, so 3.456 typed with one decimal place reads 3.5
                // afterwards while the stored value stays 3.456.
                this.NumValue = parsed;
            }
            else
            {
                e.Cancel = true;
            }
        }

        // Properties
        public decimal NumValue
        {
            get
            {
                return this.iNumValue;
            }
            set
            {
                this.iNumValue = value;
                this.DisplayValue();
                // Raised on every assignment, even when the new value equals the old one.
                if (this.NumValueChangedEvent != null)
                {
                    this.NumValueChangedEvent();
                }
            }
        }

        public int UpDownWidth
        {
            get
            {
                return this.iUpDownWidth;
            }
            set
            {
                this.iUpDownWidth = value;
                this.ChangeComponentsSize();
            }
        }

        public float UpDownStep
        {
            get
            {
                return this.iUpDownStep;
            }
            set
            {
                // Used from the next click or arrow key on; the shown value is not touched.
                this.iUpDownStep = value;
            }
        }

        public int NumDecimalPlaces
        {
            get
            {
                return this.iNumDecimalPlaces;
            }
            set
            {
                // The text is not reformatted here, so the new number of places shows only after
                // the next value change.
                this.iNumDecimalPlaces = value;
            }
        }

        public FlatStyle ControlFlatStyle
        {
            get
            {
                return this.iControlFlatStyle;
            }
            set
            {
                this.iControlFlatStyle = value;
                // Both buttons take the same style, applied at once to the existing buttons.
                this.btnUp.FlatStyle = this.iControlFlatStyle;
                this.btnDown.FlatStyle = this.iControlFlatStyle;
            }
        }

        // Nested Types
        public delegate void NumValueChangedEventHandler();
    }
}
