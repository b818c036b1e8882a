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
    internal sealed class TrackBarResources
    {
        private static ResourceManager _resMgr;
        private static CultureInfo _resourceCulture;

        private TrackBarResources()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resMgr, null))
                {
                    ResourceManager manager = new ResourceManager("Alririo.Empowering.Windows.Forms.TrackBar", Assembly.GetExecutingAssembly());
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

        public static Bitmap TrackBarLine
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TrackBarLine", _resourceCulture);
            }
        }

        public static Bitmap TrackBallD
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TrackBallD", _resourceCulture);
            }
        }

        public static Bitmap TrackBallH
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TrackBallH", _resourceCulture);
            }
        }

        public static Bitmap TrackBallP
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TrackBallP", _resourceCulture);
            }
        }

        public static Bitmap TrackBallN
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TrackBallN", _resourceCulture);
            }
        }

        public static Bitmap TrackBarLineD
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TrackBarLineD", _resourceCulture);
            }
        }
    }
}
