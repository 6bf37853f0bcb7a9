#pragma warning disable 1591

namespace meldeFen.My {
    
    /// <summary> 
    /// MyApplication
    /// </summary>
    [global::Microsoft.VisualBasic.HideModuleName()]
    [global::System.Diagnostics.DebuggerNonUserCode()]
    [global::System.Runtime.CompilerServices.CompilerGenerated()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualBasic.MyTemplate", "8.0.0.0")]
    internal sealed partial class MyApplication : global::Microsoft.VisualBasic.ApplicationServices.ApplicationBase {
        
        public MyApplication() : 
                base() {
        }
    }
}

#pragma warning restore 1591
