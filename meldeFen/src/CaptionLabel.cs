/*
 * Draws a small clickable action icon, either a cross or a triangle arrow, near the right edge of
 * a caption label, and raises an event when it is clicked. The resize handler computes a hover
 * rectangle around the icon. The mouse-move handler compares the pointer against it to set the
 * shared hover flag, and repaints only when that flag changes. The paint handler reads the flag to
 * pick the icon colour. The click handler uses the flag for the cross, and flips the arrow's
 * up/down state before raising ArrowClicked.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace meldeFen
{
    public partial class CaptionLabel : Label
    {
        public enum enActionIcon : int
        {
            Cross,
            Arrow
        }

        private enum enArrowState : int
        {
            Up,
            Down
        }

        /// <summary>
        /// Hover flag set by MouseMove and cleared by MouseLeave. Paint uses it to choose the
        /// colour, and Click uses it to decide whether a cross click counts.
        /// </summary>
        private bool bMouseOver = false;
        /// <summary>
        /// Hit area around the icon, in client coordinates. It is recomputed only on Resize, so it
        /// keeps its old position until the next resize.
        /// </summary>
        private Rectangle recMouseOver;
        /// <summary>
        /// Graphics of the current paint pass, valid only inside CaptionLabel_Paint.
        /// </summary>
        private Graphics g;
        /// <summary>
        /// ptStart and ptEnd are scratch points reused by every line Paint draws.
        /// </summary>
        private Point ptStart;
        private Point ptEnd;
        private Size sizActionIcon;
        private int iActionIconOffset;
        private int iRectOffset;
        private Pen p;
        private enActionIcon _ActionIconType;
        public enActionIcon ActionIconType
        {
            get
            {
                return _ActionIconType;
            }

            set
            {
                _ActionIconType = value;
            }
        }

        /// <summary>
        /// Starts as Up, the enum's first value, and is toggled only by Click.
        /// </summary>
        private enArrowState ArrowState;

        public delegate void CrossClickedEventHandler();
        private event CrossClickedEventHandler CrossClickedEvent;
        /// <summary>
        /// Public wrapper over the private delegate field, so outside code can only subscribe and
        /// unsubscribe.
        /// </summary>
        public event CrossClickedEventHandler CrossClicked
        {
            add
            {
                CrossClickedEvent += value;
            }

            remove
            {
                CrossClickedEvent -= value;
            }
        }

        public delegate void ArrowClickedEventHandler();
        private event ArrowClickedEventHandler ArrowClickedEvent;
        public event ArrowClickedEventHandler ArrowClicked
        {
            add
            {
                ArrowClickedEvent += value;
            }

            remove
            {
                ArrowClickedEvent -= value;
            }
        }
    }

    public partial class CaptionLabel
    {
        private void CaptionLabel_Paint(object sender, PaintEventArgs e)
        {
            // The icon is placed from the right edge (Width - iActionIconOffset) and centred
            // vertically. Example: Width=200, Height=20, offset=5, icon 8x8 gives a top of
            // round(12/2)=6, and the cross runs from (195,6) to (187,14).
            g = e.Graphics;
            if (ActionIconType == enActionIcon.Cross)
            {
                // Draw X
                if (bMouseOver == true)
                {
                    p = new Pen(SystemColors.ControlDark);
                }
                else
                {
                    p = new Pen(SystemColors.ActiveCaptionText);
                }

                // Upper left to lower right
                ptStart.X = Width - iActionIconOffset;
                ptStart.Y = (int)Math.Round((Height - sizActionIcon.Height) / 2d);
                ptEnd.X = Width - iActionIconOffset - sizActionIcon.Width;
                ptEnd.Y = (int)Math.Round((Height - sizActionIcon.Height) / 2d) + sizActionIcon.Height;
                g.DrawLine(p, ptStart, ptEnd);
                // Repeat to make thicker lines
                ptStart.X = ptStart.X - 1;
                ptEnd.X = ptEnd.X - 1;
                g.DrawLine(p, ptStart, ptEnd);

                // Lower left to upper right
                ptStart.X = Width - iActionIconOffset;
                ptStart.Y = (int)Math.Round((Height - sizActionIcon.Height) / 2d) + sizActionIcon.Height;
                ptEnd.X = Width - iActionIconOffset - sizActionIcon.Width;
                ptEnd.Y = (int)Math.Round((Height - sizActionIcon.Height) / 2d);
                g.DrawLine(p, ptStart, ptEnd);
                // Repeat to make thicker lines
                ptStart.X = ptStart.X - 1;
                ptEnd.X = ptEnd.X - 1;
                g.DrawLine(p, ptStart, ptEnd);
            }
            else if (ActionIconType == enActionIcon.Arrow)
            {
                SolidBrush sb;
                var gp = new GraphicsPath();
                // This local p hides the field p, so the arrow pen never replaces the cross pen
                // held in the field.
                var p = new Pen(Color.Black);

                if (bMouseOver == true)
                {
                    sb = new SolidBrush(SystemColors.ControlDark);
                    p = new Pen(SystemColors.ControlDark);
                }
                else
                {
                    sb = new SolidBrush(SystemColors.ActiveCaptionText);
                    p = new Pen(SystemColors.ActiveCaptionText);
                }

                switch (ArrowState)
                {
                    case enArrowState.Down:
                        {
                            // Down triangle with the same example numbers: (196,6) to the apex
                            // (191,12) to (186,6). CloseFigure then adds the top edge, and
                            // FillPath plus DrawPath give a solid outlined triangle.
                            ptStart.X = Width - iActionIconOffset + 1;
                            ptStart.Y = (int)Math.Round((Height - sizActionIcon.Height) / 2d);
                            ptEnd.X = (int)Math.Round(Width - iActionIconOffset - sizActionIcon.Width / 2d);
                            ptEnd.Y = (int)Math.Round((Height - sizActionIcon.Height) / 2d) + sizActionIcon.Height - 2;
                            gp.AddLine(ptStart, ptEnd);

                            ptStart.X = ptEnd.X;
                            ptStart.Y = ptEnd.Y;
                            ptEnd.X = Width - iActionIconOffset - sizActionIcon.Width - 1;
                            ptEnd.Y = (int)Math.Round((Height - sizActionIcon.Height) / 2d);
                            gp.AddLine(ptStart, ptEnd);

                            gp.CloseFigure();
                            g.FillPath(sb, gp);
                            g.DrawPath(p, gp);
                            break;
                        }

                    case enArrowState.Up:
                        {
                            // Up triangle, mirrored: (186,12) to the apex (191,6) to (196,12).
                            ptStart.X = Width - iActionIconOffset - sizActionIcon.Width - 1;
                            ptStart.Y = (int)Math.Round((Height - sizActionIcon.Height) / 2d) + sizActionIcon.Height - 2;
                            ptEnd.X = (int)Math.Round(Width - iActionIconOffset - sizActionIcon.Width / 2d);
                            ptEnd.Y = (int)Math.Round((Height - sizActionIcon.Height) / 2d);
                            gp.AddLine(ptStart, ptEnd);

                            ptStart.X = ptEnd.X;
                            ptStart.Y = ptEnd.Y;
                            ptEnd.X = Width - iActionIconOffset + 1;
                            ptEnd.Y = (int)Math.Round((Height - sizActionIcon.Height) / 2d) + sizActionIcon.Height - 2;
                            gp.AddLine(ptStart, ptEnd);

                            gp.CloseFigure();
                            g.FillPath(sb, gp);
                            g.DrawPath(p, gp);
                            break;
                        }
                }
            }
        }

        private void CaptionLabel_MouseMove(object sender, MouseEventArgs e)
        {
            // Bounds are inclusive on all four sides, and Rectangle.Right and Bottom are X+Width
            // and Y+Height.
            if (e.X >= recMouseOver.Left & e.X <= recMouseOver.Right & (e.Y >= recMouseOver.Top & e.Y <= recMouseOver.Bottom))
            {
                // Invalidate is called only when the flag changes, so ordinary movement inside or
                // outside the area causes no repaint.
                if (bMouseOver == false)
                {
                    bMouseOver = true;
                    Invalidate();
                }
            }
            else if (bMouseOver == true)
            {
                bMouseOver = false;
                Invalidate();
            }
        }

        private void CaptionLabel_Resize(object sender, EventArgs e)
        {
            // With the example numbers and iRectOffset=2: X = 200-5-8-2-1 = 184, Y = 6-2 = 4,
            // Width = 8+4+1 = 13. The area covers x 184..197, which encloses the icon drawn
            // between x 186 and 196.
            recMouseOver.X = Width - iActionIconOffset - sizActionIcon.Width - iRectOffset - 1;
            recMouseOver.Y = (int)Math.Round((Height - sizActionIcon.Height) / 2d) - iRectOffset;
            recMouseOver.Width = sizActionIcon.Width + 2 * iRectOffset + 1;
            recMouseOver.Height = sizActionIcon.Width + 2 * iRectOffset;
        }

        private void CaptionLabel_MouseLeave(object sender, EventArgs e)
        {
            // MouseMove does not fire once the pointer has left the control, so the hover
            // highlight is cleared here.
            bMouseOver = false;
            Invalidate();
        }

        private void CaptionLabel_Click(object sender, EventArgs e)
        {
            switch (ActionIconType)
            {
                case enActionIcon.Cross:
                    {
                        // A cross click counts only while the pointer is inside the hover
                        // rectangle. Clicks elsewhere on the label are ignored.
                        if (bMouseOver == true)
                        {
                            if (CrossClickedEvent != null)
                                CrossClickedEvent();
                        }

                        break;
                    }

                case enActionIcon.Arrow:
                    {
                        // For the arrow, the state toggles on any click on the label, whether or
                        // not the pointer is inside the hover area. The event is raised after the
                        // toggle.
                        if (ArrowState == enArrowState.Down)
                        {
                            ArrowState = enArrowState.Up;
                        }
                        else
                        {
                            ArrowState = enArrowState.Down;
                        }

                        if (ArrowClickedEvent != null)
                            ArrowClickedEvent();

                        break;
                    }
            }
        }
    }
}
