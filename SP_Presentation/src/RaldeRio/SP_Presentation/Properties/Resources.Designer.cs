namespace RaldeRio.SP_Presentation.Properties {
    /// <summary>
    ///   Klasa zasobu wymagana do wyszukiwania zlokalizowanych ci¹gów znaków itd.
    /// </summary>
    // Ta klasa zosta³a wygenerowana automatycznie przez klasê StronglyTypedResourceBuilder
    // za pomoc¹ narzêdzia takiego jak ResGen lub Visual Studio.
    // Aby dodaæ lub usun¹æ cz³onka, nale¿y zmodyfikowaæ plik .ResX, a nastêpnie ponownie uruchomiæ ResGen
    // z opcj¹ /str lub ponownie utworzyæ projekt programu VS.
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystêpuj¹ce w klasie wyst¹pienie klasy ResourceManager.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RaldeRio.SP_Presentation.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przes³ania bie¿¹c¹ w¹tkow¹ w³aœciwoœæ CurrentCulture przy u¿yciu tego
        ///   zasobu typu strongly dla bie¿¹cego w¹tku.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Icon NoweSchody_C {
            get {
                object obj = ResourceManager.GetObject("NoweSchody_C", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon noweSchody_C_16x16 {
            get {
                object obj = ResourceManager.GetObject("noweSchody_C_16x16", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon NoweSchody_I {
            get {
                object obj = ResourceManager.GetObject("NoweSchody_I", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon noweSchody_I_16x16 {
            get {
                object obj = ResourceManager.GetObject("noweSchody_I_16x16", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon NoweSchody_L {
            get {
                object obj = ResourceManager.GetObject("NoweSchody_L", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon noweSchody_L_16x16 {
            get {
                object obj = ResourceManager.GetObject("noweSchody_L_16x16", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon NoweSchody_O {
            get {
                object obj = ResourceManager.GetObject("NoweSchody_O", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon noweSchody_O_16x16 {
            get {
                object obj = ResourceManager.GetObject("noweSchody_O_16x16", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon NoweSchody_U {
            get {
                object obj = ResourceManager.GetObject("NoweSchody_U", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon noweSchody_U_16x16 {
            get {
                object obj = ResourceManager.GetObject("noweSchody_U_16x16", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pan_icon2 {
            get {
                object obj = ResourceManager.GetObject("pan_icon2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap pan4 {
            get {
                object obj = ResourceManager.GetObject("pan4", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap zoom_all2 {
            get {
                object obj = ResourceManager.GetObject("zoom_all2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap zoom_in_icon2 {
            get {
                object obj = ResourceManager.GetObject("zoom_in_icon2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap zoom_out_icon2 {
            get {
                object obj = ResourceManager.GetObject("zoom_out_icon2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap zoom_window_icon2 {
            get {
                object obj = ResourceManager.GetObject("zoom_window_icon2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
