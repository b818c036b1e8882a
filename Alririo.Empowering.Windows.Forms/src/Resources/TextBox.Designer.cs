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
    internal sealed class TextBox {
        
        private static global::System.Resources.ResourceManager _resMgr;
        
        private static global::System.Globalization.CultureInfo _resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private TextBox() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(_resMgr, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alririo.Empowering.Windows.Forms.TextBox", typeof(TextBox).Assembly);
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
        public static System.Drawing.Bitmap TextBoxHover_RT {
            get {
                object obj = ResourceManager.GetObject("TextBoxHover_RT", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxNormal_LT {
            get {
                object obj = ResourceManager.GetObject("TextBoxNormal_LT", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxNormal_RT {
            get {
                object obj = ResourceManager.GetObject("TextBoxNormal_RT", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxNormal_RM {
            get {
                object obj = ResourceManager.GetObject("TextBoxNormal_RM", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxDisable_LB {
            get {
                object obj = ResourceManager.GetObject("TextBoxDisable_LB", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxDisable_LM {
            get {
                object obj = ResourceManager.GetObject("TextBoxDisable_LM", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxHover_LB {
            get {
                object obj = ResourceManager.GetObject("TextBoxHover_LB", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxDisable_RT {
            get {
                object obj = ResourceManager.GetObject("TextBoxDisable_RT", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxNormal_LB {
            get {
                object obj = ResourceManager.GetObject("TextBoxNormal_LB", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxHover_RB {
            get {
                object obj = ResourceManager.GetObject("TextBoxHover_RB", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxHover_RM {
            get {
                object obj = ResourceManager.GetObject("TextBoxHover_RM", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxDisable_RB {
            get {
                object obj = ResourceManager.GetObject("TextBoxDisable_RB", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxNormal_RB {
            get {
                object obj = ResourceManager.GetObject("TextBoxNormal_RB", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxHover_LM {
            get {
                object obj = ResourceManager.GetObject("TextBoxHover_LM", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxNormal_BM {
            get {
                object obj = ResourceManager.GetObject("TextBoxNormal_BM", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxNormal_LM {
            get {
                object obj = ResourceManager.GetObject("TextBoxNormal_LM", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxHover_BM {
            get {
                object obj = ResourceManager.GetObject("TextBoxHover_BM", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxHover_LT {
            get {
                object obj = ResourceManager.GetObject("TextBoxHover_LT", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxDisable_LT {
            get {
                object obj = ResourceManager.GetObject("TextBoxDisable_LT", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxDisable_RM {
            get {
                object obj = ResourceManager.GetObject("TextBoxDisable_RM", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxDisable_TOPM {
            get {
                object obj = ResourceManager.GetObject("TextBoxDisable_TOPM", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxNormal_TOPM {
            get {
                object obj = ResourceManager.GetObject("TextBoxNormal_TOPM", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxHover_TOPM {
            get {
                object obj = ResourceManager.GetObject("TextBoxHover_TOPM", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxDisable_BM {
            get {
                object obj = ResourceManager.GetObject("TextBoxDisable_BM", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        public static System.Drawing.Bitmap TextBoxCaret {
            get {
                object obj = ResourceManager.GetObject("TextBoxCaret", _resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

#pragma warning restore 1591
