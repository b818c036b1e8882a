#pragma warning disable 1591

namespace Alririo.Empowering.Windows.Forms {
    /// <summary>
    ///   一個強型別的資源類別，用於查閱當地語系化的字串等等。
    /// </summary>
    // 這個類別是自動利用 StronglyTypedResourceBuilder
    // 類別透過 ResGen 或 Visual Studio 這類工具來產生。
    // 若要加入或移除成員，請編輯 .ResX 檔，然後重新執行 ResGen
    // (利用 /str 選項) 或重建 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ContextMenuResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ContextMenuResource() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((object.ReferenceEquals(resourceMan, null))) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alririo.Empowering.Windows.Forms.ContextMenu.ContextMenuResource", typeof(ContextMenuResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對象是
        ///   使用這個強型別的資源類別的所有資源查閱。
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
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Check_N {
            get {
                object obj = ResourceManager.GetObject("Check_N", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Check_P {
            get {
                object obj = ResourceManager.GetObject("Check_P", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MenuArror {
            get {
                object obj = ResourceManager.GetObject("MenuArror", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MenuBg_BM {
            get {
                object obj = ResourceManager.GetObject("MenuBg_BM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MenuBg_LB {
            get {
                object obj = ResourceManager.GetObject("MenuBg_LB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MenuBg_LM {
            get {
                object obj = ResourceManager.GetObject("MenuBg_LM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MenuBg_LT {
            get {
                object obj = ResourceManager.GetObject("MenuBg_LT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MenuBg_RB {
            get {
                object obj = ResourceManager.GetObject("MenuBg_RB", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MenuBg_RM {
            get {
                object obj = ResourceManager.GetObject("MenuBg_RM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MenuBg_RT {
            get {
                object obj = ResourceManager.GetObject("MenuBg_RT", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MenuBg_TM {
            get {
                object obj = ResourceManager.GetObject("MenuBg_TM", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MenuCaption_L {
            get {
                object obj = ResourceManager.GetObject("MenuCaption_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MenuCaption_R {
            get {
                object obj = ResourceManager.GetObject("MenuCaption_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MenuLine {
            get {
                object obj = ResourceManager.GetObject("MenuLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap MenuTitle {
            get {
                object obj = ResourceManager.GetObject("MenuTitle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   查詢類似 System.Drawing.Bitmap 的型別 (System.Drawing.Bitmap) 的當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap Select {
            get {
                object obj = ResourceManager.GetObject("Select", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

#pragma warning restore 1591
