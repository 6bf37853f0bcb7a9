using Microsoft.VisualBasic;

namespace meldeFen.My
{
    [global::Microsoft.VisualBasic.HideModuleNameAttribute()]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed class MySettingsProperty
    {

        [global::System.ComponentModel.Design.HelpKeywordAttribute("My.Settings")]
        internal static global::meldeFen.My.MySettings Settings
        {
            get
            {
                return global::meldeFen.My.MySettings.Default;
            }
        }
    }
}
