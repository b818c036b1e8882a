namespace Alririo.Empowering.Windows.Forms.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal sealed class TransDropDownForm {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        private TransDropDownForm() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alririo.Empowering.Windows.Forms.TransDropDownForm", global::System.Reflection.Assembly.GetExecutingAssembly());
                    global::System.Threading.Thread.MemoryBarrier();
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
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
        
        public static string Name {
            get {
                return ((string)(ResourceManager.GetObject("$this.Name", resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap BG_LT {
            get {
                object obj = ResourceManager.GetObject("BG_LT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BG_T {
            get {
                object obj = ResourceManager.GetObject("BG_T", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BG_RT {
            get {
                object obj = ResourceManager.GetObject("BG_RT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BG_LM {
            get {
                object obj = ResourceManager.GetObject("BG_LM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BG_M {
            get {
                object obj = ResourceManager.GetObject("BG_M", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BG_RM {
            get {
                object obj = ResourceManager.GetObject("BG_RM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BG_LB {
            get {
                object obj = ResourceManager.GetObject("BG_LB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BG_B {
            get {
                object obj = ResourceManager.GetObject("BG_B", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BG_RB {
            get {
                object obj = ResourceManager.GetObject("BG_RB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FOCUS_L {
            get {
                object obj = ResourceManager.GetObject("FOCUS_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FOCUS_M {
            get {
                object obj = ResourceManager.GetObject("FOCUS_M", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap FOCUS_R {
            get {
                object obj = ResourceManager.GetObject("FOCUS_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap SELECT {
            get {
                object obj = ResourceManager.GetObject("SELECT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
