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
    internal sealed class NumericUpDown
    {
        private static ResourceManager _resMgr;
        private static CultureInfo _resourceCulture;

        private NumericUpDown()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resMgr, null))
                {
                    ResourceManager manager = new ResourceManager("Alririo.Empowering.Windows.Forms.NumericUpDown", Assembly.GetExecutingAssembly());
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

        public static Bitmap btnUp_PressedImage
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("btnUp.PressedImage", _resourceCulture);
            }
        }

        public static Bitmap btnDown_HoveredImage
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("btnDown.HoveredImage", _resourceCulture);
            }
        }

        public static Bitmap BM_D
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("BM_D", _resourceCulture);
            }
        }

        public static Bitmap btnDown_PressedImage
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("btnDown.PressedImage", _resourceCulture);
            }
        }

        public static Bitmap btnDown_DisabledImage
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("btnDown.DisabledImage", _resourceCulture);
            }
        }

        public static Bitmap BM_N
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("BM_N", _resourceCulture);
            }
        }

        public static Bitmap BL_D
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("BL_D", _resourceCulture);
            }
        }

        public static Bitmap btnUp_DisabledImage
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("btnUp.DisabledImage", _resourceCulture);
            }
        }

        public static Bitmap btnUp_HoveredImage
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("btnUp.HoveredImage", _resourceCulture);
            }
        }

        public static Bitmap btnDown_NormalImage
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("btnDown.NormalImage", _resourceCulture);
            }
        }

        public static Bitmap btnUp_NormalImage
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("btnUp.NormalImage", _resourceCulture);
            }
        }

        public static string Name
        {
            get
            {
                return (string) ResourceManager.GetObject("$this.Name", _resourceCulture);
            }
        }

        public static Bitmap BL_N
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("BL_N", _resourceCulture);
            }
        }
    }
}
