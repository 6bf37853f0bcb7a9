using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dkWinControlsLib
{
    public class dkCollapseButton : Button
    {
        public delegate void ExpandChangedEventHandler();
        private Size iStandardSize;
        private Size iExpandedSize;
        private Size iCollapsedSize;
        private Color iExpandedBackColor;
        private Color iCollapsedBackColor;
        private bool iExpanded;

        private IContainer components;

        public int OffsetLeft;
        public int OffsetRight;
        public int OffsetTop;
        public int OffsetBottom;

        public Size StandardSize
        {
            get { return iStandardSize; }
            set { iStandardSize = value; }
        }
        public Size ExpandedSize
        {
            get { return iExpandedSize; }
            set { iExpandedSize = value; }
        }
        public Size CollapsedSize
        {
            get { return iCollapsedSize; }
            set { iCollapsedSize = value; }
        }
        public Color ExpandedBackColor
        {
            get { return iExpandedBackColor; }
            set { iExpandedBackColor = value; }
        }
        public Color CollapsedBackColor
        {
            get { return iCollapsedBackColor; }
            set { iCollapsedBackColor = value; }
        }
        public bool Expanded
        {
            get { return iExpanded; }

            set
            {
                iExpanded = value;

                ExpandChangedEventHandler expandChangedHandler = ExpandChanged;
                if (expandChangedHandler != null)
                    expandChangedHandler();

                EventHandler<EventArgs> expandedChangedHandler = ExpandedChanged;
                if (expandedChangedHandler != null)
                    expandedChangedHandler(this, EventArgs.Empty);
            }
        }

        public static event ExpandChangedEventHandler ExpandChanged;
        public event EventHandler<EventArgs> ExpandedChanged;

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
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
    }
}
