using System.Reflection;

#pragma warning disable 1591

namespace Alririo.Empowering.Windows.Forms.Resources {
    /// <summary>
    ///   一個強型別 (Strongly-typed) 後置詞的資源類別，用來尋找當地語系化的字串等等。
    /// </summary>
    internal sealed class TreeView {
        
        private static global::System.Resources.ResourceManager _resMgr;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private TreeView() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resMgr, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alririo.Empowering.Windows.Forms.TreeView", typeof(TreeView).GetTypeInfo().Assembly);
                    global::System.Threading.Thread.MemoryBarrier();
                    _resMgr = temp;
                }
                return _resMgr;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對
        ///   使用這個強型別資源類別的所有資源查閱執行
        ///   多載。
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
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的本機化資源。
        /// </summary>
        public static System.Drawing.Bitmap TreeViewBorderBottom {
            get {
                object obj = ResourceManager.GetObject("TreeViewBorderBottom", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的本機化資源。
        /// </summary>
        public static System.Drawing.Bitmap TreeViewBorderRight {
            get {
                object obj = ResourceManager.GetObject("TreeViewBorderRight", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的本機化資源。
        /// </summary>
        public static System.Drawing.Bitmap TreeViewBorderLB {
            get {
                object obj = ResourceManager.GetObject("TreeViewBorderLB", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的本機化資源。
        /// </summary>
        public static System.Drawing.Bitmap TreeViewBorderLeft {
            get {
                object obj = ResourceManager.GetObject("TreeViewBorderLeft", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的本機化資源。
        /// </summary>
        public static System.Drawing.Bitmap TreeViewBorderRT {
            get {
                object obj = ResourceManager.GetObject("TreeViewBorderRT", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的本機化資源。
        /// </summary>
        public static System.Drawing.Bitmap TreeViewBorderTop {
            get {
                object obj = ResourceManager.GetObject("TreeViewBorderTop", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 (Bitmap) 的本機化資源。
        /// </summary>
        public static System.Drawing.Bitmap TreeViewBorderLT {
            get {
                object obj = ResourceManager.GetObject("TreeViewBorderLT", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        /// <summary>
        ///   查詢類似 (Bitmap) 的本機化資源。
        /// </summary>
        public static System.Drawing.Bitmap TreeViewBorderRB {
            get {
                object obj = ResourceManager.GetObject("TreeViewBorderRB", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
#pragma warning restore 1591
