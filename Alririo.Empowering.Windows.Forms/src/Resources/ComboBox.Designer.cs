#pragma warning disable 1591

namespace Alririo.Empowering.Windows.Forms.Resources
{
    /// <summary>
    ///   一個強型別的資源類別，用於查閱當地語系化的字串等等。
    /// </summary>
    // 這個類別是自動利用 StronglyTypedResourceBuilder
    // 類別透過 ResGen 或 Visual Studio 這類工具來產生。
    // 若要加入或移除成員，請編輯 .ResX 檔，然後重新執行 ResGen
    // (利用 /str 選項) 或重建 VS 專案。
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed class ComboBox {
        
        private static global::System.Resources.ResourceManager _resMgr;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private ComboBox() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resMgr, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alririo.Empowering.Windows.Forms.ComboBox", typeof(ComboBox).Assembly);
                    global::System.Threading.Thread.MemoryBarrier();
                    _resMgr = temp;
                }
                return _resMgr;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對象是
        ///   使用這個強型別的資源類別的所有資源查閱。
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
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap BG_NL {
            get {
                object obj = ResourceManager.GetObject("BG_NL", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap BG_NM {
            get {
                object obj = ResourceManager.GetObject("BG_NM", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap BG_DL {
            get {
                object obj = ResourceManager.GetObject("BG_DL", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap BG_DM {
            get {
                object obj = ResourceManager.GetObject("BG_DM", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap BG_PR {
            get {
                object obj = ResourceManager.GetObject("BG_PR", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap BG_NR {
            get {
                object obj = ResourceManager.GetObject("BG_NR", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap BG_HR {
            get {
                object obj = ResourceManager.GetObject("BG_HR", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap BTN_P {
            get {
                object obj = ResourceManager.GetObject("BTN_P", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap BG_DR {
            get {
                object obj = ResourceManager.GetObject("BG_DR", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap BTN_N {
            get {
                object obj = ResourceManager.GetObject("BTN_N", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap BG_HL {
            get {
                object obj = ResourceManager.GetObject("BG_HL", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap BTN_H {
            get {
                object obj = ResourceManager.GetObject("BTN_H", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap BG_PL {
            get {
                object obj = ResourceManager.GetObject("BG_PL", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap BTN_D {
            get {
                object obj = ResourceManager.GetObject("BTN_D", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap BG_PM {
            get {
                object obj = ResourceManager.GetObject("BG_PM", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 ComboBox 的當地語系化字串。
        /// </summary>
        public static string Name {
            get {
                return ResourceManager.GetString("$this.Name", _resourceCulture);
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap BG_HM {
            get {
                object obj = ResourceManager.GetObject("BG_HM", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

#pragma warning restore 1591
