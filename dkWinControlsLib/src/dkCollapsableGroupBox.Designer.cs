using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dkWinControlsLib
{
    public class dkCollapsableGroupBox : GroupBox
    {
        public delegate void ExpandChangedEventHandler();
        private Size iExpandedSize;
        private Size iCollapsedSize;
        private bool iExpanded;

        private IContainer components;

        public int OffsetLeft;
        public int OffsetRight;
        public int OffsetTop;
        public int OffsetBottom;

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
        public bool Expanded
        {
            get { return iExpanded; }

            set {
                iExpanded = value;

                if (iExpanded)
                    Size = new Size(iExpandedSize.Width, iExpandedSize.Height);
                else
                    Size = new Size(iCollapsedSize.Width, iCollapsedSize.Height);
            }
        }
        public static event ExpandChangedEventHandler ExpandChanged;

        public dkCollapsableGroupBox() : base()
        {
            iExpanded = true;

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
        }
    }
}
