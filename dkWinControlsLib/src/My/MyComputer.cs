/*
 * Defines an internal subclass of the Visual Basic Computer device class that adds nothing to it,
 * hidden from editor listings.
 */
namespace dkWinControlsLib.My
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("MyTemplate", "8.0.0.0"), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
    internal class MyComputer : global::Microsoft.VisualBasic.Devices.Computer {
        /// <summary>
        /// DebuggerHidden means the debugger won't stop in or step into this empty constructor.
        /// </summary>
        [global::System.Diagnostics.DebuggerHiddenAttribute(), global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
        public MyComputer() {
        }
    }
}
