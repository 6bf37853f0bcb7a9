using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dkWinControlsLib
{
    public class dkTabRadioButton
        : System.Windows.Forms.RadioButton
    {
        private IContainer components;

        public dkTabRadioButton() : base()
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
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);

            Graphics G = pevent.Graphics;
            RectangleF recPaint;
            StringFormat strFormat = new StringFormat();

            strFormat.Alignment = StringAlignment.Center;

            recPaint = new RectangleF(ClientRectangle.Left,
                                        ClientRectangle.Y,
                                        ClientRectangle.Width,
                                        ClientRectangle.Height);

            if (Checked)
            {
                G.FillRectangle(new SolidBrush(SystemColors.Control), recPaint);

                recPaint = new RectangleF(ClientRectangle.Left,
                                            ClientRectangle.Y,
                                            ClientRectangle.Width,
                                            ClientRectangle.Height - 3);
                G.FillRectangle(new SolidBrush(Color.White), recPaint);

                G.DrawString(Text,
                    new Font("MS Sans Serif", 10, FontStyle.Bold),
                    SystemBrushes.ControlText, recPaint, strFormat);
            }
            else
            {
                G.FillRectangle(new SolidBrush(SystemColors.Control), recPaint);

                G.DrawString(Text,
                    new Font("MS Sans Serif", 10),
                    SystemBrushes.ControlText, recPaint, strFormat);

                G.DrawLine(new Pen(Color.DimGray),
                            new Point((int)Math.Round(recPaint.Size.Width - 1), 4),
                            new Point((int)Math.Round(recPaint.Size.Width - 1), (int)Math.Round(recPaint.Size.Height - 5)));
            }


        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            Invalidate();
        }
    }
}
