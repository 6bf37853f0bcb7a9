/*
 * Gives the line-drawing label its default size, colors and font, and repaints whenever the font
 * changes.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;
using System.Drawing.Design;
using System.Windows.Forms;

namespace meldeFen
{
    public partial class dkLabelWithLine : Label
    {
        // Constructor

        public dkLabelWithLine()
            : base()
        {
            this.FontChanged += new EventHandler(LabelWithLine_FontChanged);

            _Bevel = true;

            InitializeComponent();

            AutoSize = false;
            Size = new Size(150, 18);
            // Only left alignments place the line; MiddleLeft at height 18 puts it at y 9.
            base.TextAlign = ContentAlignment.MiddleLeft;
            LineColor = Color.DarkGray;
            BevelColor = Color.White;
            this.Font = new Font("Arial", 9f);
        }

        private void LabelWithLine_FontChanged(object sender, EventArgs e)
        {
            // Repainting re-measures the text, so the line starts after the new text width.
            this.Invalidate();
        }
    }
}
