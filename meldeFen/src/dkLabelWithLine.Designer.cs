namespace meldeFen
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class dkLabelWithLine : global::System.Windows.Forms.Label
    {
        private System.ComponentModel.IContainer components;
        private System.Drawing.Color _LineColor;
        private bool _Bevel;
        private System.Drawing.Color _BevelColor;
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(global::System.Boolean disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
        }
        public global::System.Drawing.Color LineColor
        {
            get { return this._LineColor; }
            set { this._LineColor = value; }
        }
        public bool Bevel
        {
            get { return this._Bevel; }

            set { this._Bevel = value; }
        }

        public global::System.Drawing.Color BevelColor
        {
            get { return this._BevelColor; }
            set { this._BevelColor = value; }
        }
        protected override void OnPaint(global::System.Windows.Forms.PaintEventArgs pe)
        {
            base.OnPaint(pe);
            global::System.Drawing.Graphics g = pe.Graphics;

            // Measure text
            global::System.Drawing.Point startPoint = new global::System.Drawing.Point(0, 0);
            global::System.Drawing.Point endPoint = new global::System.Drawing.Point(0, 0);

            global::System.Drawing.SizeF szTextBox = g.MeasureString(this.Text, this.Font, this.Width);

            // Calc line position points
            startPoint.X = checked((int)global::System.Math.Round((float)(szTextBox.Width + 1)));
            endPoint.X = this.Width;

            // Calc line positions
            var textAlign = this.TextAlign;
            switch (textAlign)
            {
                case global::System.Drawing.ContentAlignment.TopLeft:
                    {
                        startPoint.Y = checked((int)global::System.Math.Round((float)(szTextBox.Height / 2)));
                        break;
                    }

                case global::System.Drawing.ContentAlignment.MiddleLeft:
                    {
                        startPoint.Y = checked((int)global::System.Math.Round(this.Height / 2d));
                        break;
                    }

                case global::System.Drawing.ContentAlignment.BottomLeft:
                    {
                        startPoint.Y = checked((int)global::System.Math.Round((float)(this.Height - szTextBox.Height / 2)));
                        break;
                    }
            }
            endPoint.Y = startPoint.Y;

            if (endPoint.Y != 0)
            {
                // Draw line
                using (global::System.Drawing.Pen linePen = new global::System.Drawing.Pen(this._LineColor))
                {
                    g.DrawLine(linePen, startPoint, endPoint);
                }

                if (this._Bevel)
                {
                    startPoint.Y = checked(startPoint.Y + 1);
                    endPoint.Y = startPoint.Y;
                    using (global::System.Drawing.Pen bevelPen = new global::System.Drawing.Pen(this._BevelColor))
                    {
                        g.DrawLine(bevelPen, startPoint, endPoint);
                    }
                }
            }
        }
    }
}
