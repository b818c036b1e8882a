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

    [GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), DebuggerNonUserCode, CompilerGenerated]
    internal sealed class IPAddress
    {
        private static ResourceManager _resMgr;
        private static CultureInfo _resourceCulture;

        private IPAddress()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resMgr, null))
                {
                    ResourceManager manager = new ResourceManager("Alririo.Empowering.Windows.Forms.IPAddress", Assembly.GetExecutingAssembly());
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

        public static Bitmap BGNormal
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("BGNormal", _resourceCulture);
            }
        }

        public static Bitmap BGHovered
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("BGHovered", _resourceCulture);
            }
        }

        public static Bitmap BGPressed
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("BGPressed", _resourceCulture);
            }
        }

        public static Bitmap BGDisabled
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("BGDisabled", _resourceCulture);
            }
        }
    }
}
