using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dkWinControlsLib
{
    public class dkLine : UserControl
    {
        private Color iLineColor;
        private float iLineWidth;

        private IContainer components;

        public Color LineColor
        {
            get { return iLineColor; }
            set { 
                iLineColor = value;

                Invalidate();
            }
        }
        public float LineWidth
        {
            get { return iLineWidth; }
            set { 
                iLineWidth = value;

                Invalidate();
            }
        }

        public dkLine() : base()
        {
            iLineColor = Color.Gray;
            iLineWidth = 1;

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
            this.Name = "dkLine";
            this.Size = new System.Drawing.Size(150, 16);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            PointF startPoint = new PointF(e.ClipRectangle.Left, ClientRectangle.Height / 2f);
            PointF endPoint = new PointF(e.ClipRectangle.Right, ClientRectangle.Height / 2f);

            g.DrawLine(new Pen(LineColor,LineWidth),startPoint, endPoint);
        }

        protected override void OnResize(EventArgs e)
        {
            Invalidate();
        }
    }
}
