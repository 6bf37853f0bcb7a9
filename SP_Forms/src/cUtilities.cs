using System.Drawing;
using System.Windows.Forms;
using dkWinControlsLib;

namespace SP_Forms
{
    /// <summary>
    /// Docking helpers of the property panels and the main window.
    /// </summary>
    public class cUtilities
    {
        /// <summary>
        /// Shows a form borderless and filling inside a container control (meldeFen's docking,
        /// for callers that hold the form and the control in variables of their own types).
        /// The border style is set once more after docking: on Mono a form that has a parent gets
        /// an internal window manager, which loops without end (stack overflow) when the panel
        /// around the form is collapsed to the header and opened again; setting the style on the
        /// parented form removes that manager, as the style None has no frame to manage.
        /// </summary>
        public static void DockWinInControl(Form wForm, Control Cont)
        {
            meldeFen.cUtilities.DockWinInControl(ref wForm, ref Cont);
            wForm.FormBorderStyle = FormBorderStyle.None;
        }

        /// <summary>
        /// Sets the expanded size of the panel's collapse button named colButtonName: the docked
        /// editor's height plus the header strip the panel reserves for the button (its top padding).
        /// </summary>
        public static void SetExpandedSizeInColButton(int height, Panel panel, string colButtonName)
        {
            foreach (Control item in panel.Controls)
            {
                if (item is dkCollapseButton && item.Name == colButtonName)
                {
                    ((dkCollapseButton)item).ExpandedSize = new Size(item.Width, height + panel.Padding.Top);
                    return;
                }
            }
        }
    }
}
