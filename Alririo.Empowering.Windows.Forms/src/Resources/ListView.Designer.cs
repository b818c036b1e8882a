namespace Alririo.Empowering.Windows.Forms.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal sealed class ListView {
        
        private static global::System.Resources.ResourceManager _resMgr;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        private ListView() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resMgr, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alririo.Empowering.Windows.Forms.ListView", typeof(ListView).Assembly);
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
        
        public static System.Drawing.Bitmap ListViewBorderLT {
            get {
                object obj = ResourceManager.GetObject("ListViewBorderLT", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ListViewHeaderL {
            get {
                object obj = ResourceManager.GetObject("ListViewHeaderL", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ListViewHeaderM {
            get {
                object obj = ResourceManager.GetObject("ListViewHeaderM", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ListViewBorderRB {
            get {
                object obj = ResourceManager.GetObject("ListViewBorderRB", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ListViewBgLine {
            get {
                object obj = ResourceManager.GetObject("ListViewBgLine", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ListViewBorderLeft {
            get {
                object obj = ResourceManager.GetObject("ListViewBorderLeft", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ListViewBg {
            get {
                object obj = ResourceManager.GetObject("ListViewBg", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ListViewHeaderArrowUp {
            get {
                object obj = ResourceManager.GetObject("ListViewHeaderArrowUp", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ListViewHeaderR {
            get {
                object obj = ResourceManager.GetObject("ListViewHeaderR", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ListViewBorderLB {
            get {
                object obj = ResourceManager.GetObject("ListViewBorderLB", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ListViewHover {
            get {
                object obj = ResourceManager.GetObject("ListViewHover", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ListViewBorderRT {
            get {
                object obj = ResourceManager.GetObject("ListViewBorderRT", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ListViewHeaderArrowDown {
            get {
                object obj = ResourceManager.GetObject("ListViewHeaderArrowDown", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap ListViewBorderBg {
            get {
                object obj = ResourceManager.GetObject("ListViewBorderBg", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ListViewBorderRight {
            get {
                object obj = ResourceManager.GetObject("ListViewBorderRight", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ListViewHeaderLine {
            get {
                object obj = ResourceManager.GetObject("ListViewHeaderLine", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ListViewBorderTop {
            get {
                object obj = ResourceManager.GetObject("ListViewBorderTop", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        public static System.Drawing.Bitmap ListViewBorderBottom {
            get {
                object obj = ResourceManager.GetObject("ListViewBorderBottom", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
