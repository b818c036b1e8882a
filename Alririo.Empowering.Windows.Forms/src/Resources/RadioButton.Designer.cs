namespace Alririo.Empowering.Windows.Forms.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal sealed class RadioButton {
        
        private static global::System.Resources.ResourceManager _resMgr;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        private RadioButton() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resMgr, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alririo.Empowering.Windows.Forms.RadioButton", typeof(RadioButton).Assembly);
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
        
        public static System.Drawing.Bitmap UnRadioButtonD {
            get {
                object obj = ResourceManager.GetObject("UnRadioButtonD", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap UnRadioButtonN {
            get {
                object obj = ResourceManager.GetObject("UnRadioButtonN", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap RadioButtonD {
            get {
                object obj = ResourceManager.GetObject("RadioButtonD", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap RadioButtonN {
            get {
                object obj = ResourceManager.GetObject("RadioButtonN", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap UnRadioButtonP {
            get {
                object obj = ResourceManager.GetObject("UnRadioButtonP", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap UnRadioButtonH {
            get {
                object obj = ResourceManager.GetObject("UnRadioButtonH", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap RadioButtonP {
            get {
                object obj = ResourceManager.GetObject("RadioButtonP", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap RadioButtonH {
            get {
                object obj = ResourceManager.GetObject("RadioButtonH", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
