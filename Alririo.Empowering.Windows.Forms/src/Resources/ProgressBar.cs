namespace Alririo.Empowering.Windows.Forms.Resources
{
    using System;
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
    internal sealed class ProgressBar
    {
        private static ResourceManager _resMgr;
        private static CultureInfo _resourceCulture;

        private ProgressBar()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resMgr, null))
                {
                    ResourceManager manager = new ResourceManager("Alririo.Empowering.Windows.Forms.ProgressBar", Assembly.GetExecutingAssembly());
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

        public static Bitmap TrackLeft
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TrackLeft", _resourceCulture);
            }
        }

        public static Bitmap Progress
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Progress", _resourceCulture);
            }
        }

        public static Bitmap TrackRight
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TrackRight", _resourceCulture);
            }
        }

        public static Bitmap TrackMiddle
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TrackMiddle", _resourceCulture);
            }
        }
    }
}
