namespace Alririo.Empowering.Windows.Forms.Resources {
    sealed class DialogMessageBox {
        static System.Resources.ResourceManager _resMgr;
        
        static global::System.Globalization.CultureInfo _resourceCulture;

        DialogMessageBox() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if ((_resMgr == null)) {
                    global::System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Alririo.Empowering.Windows.Forms.DialogMessageBox", global::System.Reflection.Assembly.GetExecutingAssembly());
                    System.Threading.Thread.MemoryBarrier();
                    _resMgr = temp;
                }
                return _resMgr;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        public static string Name {
            get {
                return ((string)(ResourceManager.GetObject("$this.Name", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap IconE {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconE", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap IconI {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconI", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap IconQ {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconQ", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap IconW {
            get {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IconW", _resourceCulture)));
            }
        }
    }
}
