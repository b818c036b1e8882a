namespace Alririo.Empowering.Windows.Forms.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal sealed class ComboBoxDropDownForm {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        private ComboBoxDropDownForm() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alririo.Empowering.Windows.Forms.ComboBoxDropDownForm", typeof(ComboBoxDropDownForm).Assembly);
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
        
        public static System.Drawing.Bitmap ComboBoxDropDown_RT {
            get {
                object obj = ResourceManager.GetObject("ComboBoxDropDown_RT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComboBoxDropDown_LT {
            get {
                object obj = ResourceManager.GetObject("ComboBoxDropDown_LT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComboBoxDropDown_Top {
            get {
                object obj = ResourceManager.GetObject("ComboBoxDropDown_Top", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComboBoxDropDown_RB {
            get {
                object obj = ResourceManager.GetObject("ComboBoxDropDown_RB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComboBoxDropDown_RM {
            get {
                object obj = ResourceManager.GetObject("ComboBoxDropDown_RM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComboBoxDropDown_Bottom {
            get {
                object obj = ResourceManager.GetObject("ComboBoxDropDown_Bottom", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComboBoxDropDown_LM {
            get {
                object obj = ResourceManager.GetObject("ComboBoxDropDown_LM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComboBoxDropDown_M {
            get {
                object obj = ResourceManager.GetObject("ComboBoxDropDown_M", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ComboBoxDropDown_LB {
            get {
                object obj = ResourceManager.GetObject("ComboBoxDropDown_LB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Name {
            get {
                return ((string)(ResourceManager.GetObject("$this.Name", resourceCulture)));
            }
        }
    }
}
