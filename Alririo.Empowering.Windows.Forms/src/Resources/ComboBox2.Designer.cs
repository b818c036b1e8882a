namespace Alririo.Empowering.Windows.Forms.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal sealed class ComboBox2 {
        
        private static global::System.Resources.ResourceManager _resMgr;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        private ComboBox2() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resMgr, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alririo.Empowering.Windows.Forms.ComboBox2", typeof(ComboBox2).Assembly);
                    global::System.Threading.Thread.MemoryBarrier();
                    _resMgr = temp;
                }
                return _resMgr;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        public static System.Drawing.Bitmap BG_NB {
            get {
                object obj = ResourceManager.GetObject("BG_NB", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BG_NL {
            get {
                object obj = ResourceManager.GetObject("BG_NL", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BG_DL {
            get {
                object obj = ResourceManager.GetObject("BG_DL", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BG_DT {
            get {
                object obj = ResourceManager.GetObject("BG_DT", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap BTN_P {
            get {
                object obj = ResourceManager.GetObject("BTN_P", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BG_DB {
            get {
                object obj = ResourceManager.GetObject("BG_DB", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BTN_N {
            get {
                object obj = ResourceManager.GetObject("BTN_N", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BTN_H {
            get {
                object obj = ResourceManager.GetObject("BTN_H", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BG_NT {
            get {
                object obj = ResourceManager.GetObject("BG_NT", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap BTN_D {
            get {
                object obj = ResourceManager.GetObject("BTN_D", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string Name {
            get {
                object obj = ResourceManager.GetObject("$this.Name", _resourceCulture);
                return ((string)(obj));
            }
        }
    }
}
