namespace Alririo.Empowering.Windows.Forms.Resources
{
    using System.Reflection;


    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal sealed class DialogShadow
    {

        private static global::System.Resources.ResourceManager _resMgr;

        private static global::System.Globalization.CultureInfo _resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private DialogShadow() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (_resMgr == null)
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alririo.Empowering.Windows.Forms.DialogShadow", typeof(DialogShadow).GetTypeInfo().Assembly);
                    global::System.Threading.Thread.MemoryBarrier();
                    _resMgr = temp;
                }
                return _resMgr;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture { get { return _resourceCulture; } set { _resourceCulture = value; } }

        /// <summary>
        ///   To get the bitmap of S_RB.
        /// </summary>
        public static global::System.Drawing.Bitmap S_RB { get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("S_RB", _resourceCulture))); } }

        /// <summary>
        ///   To get the bitmap of S_B.
        /// </summary>
        public static global::System.Drawing.Bitmap S_B { get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("S_B", _resourceCulture))); } }

        /// <summary>
        ///   To get the bitmap of S_LB.
        /// </summary>
        public static global::System.Drawing.Bitmap S_LB { get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("S_LB", _resourceCulture))); } }

        /// <summary>
        ///   To get the bitmap of S_RM.
        /// </summary>
        public static global::System.Drawing.Bitmap S_RM { get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("S_RM", _resourceCulture))); } }

        /// <summary>
        ///   To get the bitmap of S_RT.
        /// </summary>
        public static global::System.Drawing.Bitmap S_RT { get { return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("S_RT", _resourceCulture))); } }
    }
}
