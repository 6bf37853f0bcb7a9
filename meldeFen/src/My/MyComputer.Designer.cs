#pragma warning disable 1591

namespace meldeFen.My {
    
    /// <summary> 
    /// MyComputer
    /// </summary>
    [global::Microsoft.VisualBasic.HideModuleName()]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualBasic.MyTemplate", "8.0.0.0")]
    internal sealed partial class MyComputer : global::Microsoft.VisualBasic.Devices.Computer {
        
        [global::System.Diagnostics.DebuggerHidden()]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public MyComputer() : 
                base() {
        }
    }
}

#pragma warning restore 1591
