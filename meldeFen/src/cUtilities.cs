using System.Windows.Forms;

namespace meldeFen
{
    public class cUtilities
    {
        public cUtilities()
        {
        }

        /// <summary>
        /// Shows a form borderless and filling inside a container control
        /// </summary>
        public static void DockWinInControl(ref Form wForm, ref Control Cont)
        {
            wForm.FormBorderStyle = FormBorderStyle.None;
            // TopLevel must be false before the form is added, otherwise Controls.Add throws
            // ArgumentException.
            wForm.TopLevel = false;
            wForm.Dock = DockStyle.Fill;
            Cont.Controls.Add(wForm);
            wForm.Show();
        }
    }
}
