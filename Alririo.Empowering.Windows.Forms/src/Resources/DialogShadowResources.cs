namespace Alririo.Empowering.Windows.Forms.Resources
{
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Reflection;
    using System.Resources;
    using System.Runtime.CompilerServices;
    using System.Threading;

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), CompilerGenerated, DebuggerNonUserCode]
    internal sealed class DialogShadowResources
    {
        private static ResourceManager _resMgr;
        private static CultureInfo _resourceCulture;

        private DialogShadowResources()
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resMgr, null))
                {
                    ResourceManager manager = new ResourceManager("Alririo.Empowering.Windows.Forms.DialogShadow", Assembly.GetExecutingAssembly());
                    Thread.MemoryBarrier();
                    _resMgr = manager;
                }
                return _resMgr;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        internal static CultureInfo Culture
        {
            get
            {
                return _resourceCulture;
            }
            set
            {
                _resourceCulture = value;
            }
        }

        public static Bitmap S_RM
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("S_RM", _resourceCulture);
            }
        }

        public static Bitmap S_LB
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("S_LB", _resourceCulture);
            }
        }

        public static Bitmap S_RT
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("S_RT", _resourceCulture);
            }
        }

        public static Bitmap S_RB
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("S_RB", _resourceCulture);
            }
        }

        public static Bitmap S_B
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("S_B", _resourceCulture);
            }
        }
    }
}
