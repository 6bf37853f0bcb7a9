using Microsoft.VisualBasic;

namespace RaldeRio.SP_PrintPreviewDialog.My
{
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed class MySettingsProperty
    {

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
        internal static global::RaldeRio.SP_PrintPreviewDialog.My.MySettings Settings
        {
            get
            {
                return global::RaldeRio.SP_PrintPreviewDialog.My.MySettings.Default;
            }
        }
    }
}
