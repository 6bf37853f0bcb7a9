using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace dkWinControlsLib
{
    public class dkCollapseLink : LinkLabel
    {
        public delegate void ExpandChangedEventHandler();
        private bool iExpanded;

        private IContainer components;

        public int OffsetLeft;

        public bool Expanded
        {
            get { return iExpanded; }

            set {
                iExpanded = value;

                ExpandChangedEventHandler expandChangedHandler = ExpandChanged;
                if (expandChangedHandler != null)
                    expandChangedHandler();
            }
        }

        public static event ExpandChangedEventHandler ExpandChanged;

        public dkCollapseLink() : base()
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
            this.Name = "dkGraphicLink";
            this.Size = new System.Drawing.Size(248, 24);
        }

        protected override void OnClick(EventArgs e)
        {
            if (Expanded)
                Expanded = false;
            else
                Expanded = true;
        }
    }
}
