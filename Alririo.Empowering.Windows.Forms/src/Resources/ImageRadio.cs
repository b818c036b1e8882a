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
    internal sealed class ImageRadio
    {
        private static ResourceManager _resMgr;
        private static CultureInfo _resourceCulture;

        private ImageRadio()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resMgr, null))
                {
                    ResourceManager manager = new ResourceManager("Alririo.Empowering.Windows.Forms.ImageRadio", Assembly.GetExecutingAssembly());
                    Thread.MemoryBarrier();
                    _resMgr = manager;
                }
                return _resMgr;
            }
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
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

        public static Bitmap C_B
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("C_B", _resourceCulture);
            }
        }

        public static Bitmap C_LB
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("C_LB", _resourceCulture);
            }
        }

        public static Bitmap C_LM
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("C_LM", _resourceCulture);
            }
        }

        public static Bitmap C_LT
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("C_LT", _resourceCulture);
            }
        }

        public static Bitmap C_M
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("C_M", _resourceCulture);
            }
        }

        public static Bitmap C_RB
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("C_RB", _resourceCulture);
            }
        }

        public static Bitmap C_RM
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("C_RM", _resourceCulture);
            }
        }

        public static Bitmap C_RT
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("C_RT", _resourceCulture);
            }
        }

        public static Bitmap C_T
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("C_T", _resourceCulture);
            }
        }
    }
}
