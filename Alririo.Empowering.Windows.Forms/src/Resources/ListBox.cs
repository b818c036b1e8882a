/*
 * Supplies the ListBox bitmaps embedded in the executing assembly, fetched by string key through
 * one lazily created ResourceManager. All nine image properties share that manager and the static
 * culture field, so setting Culture once affects every later lookup in the process; nothing is
 * cached, and each read asks the manager again.
 */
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

    /// <summary>
    /// The private constructor keeps this static-only holder from being instantiated.
    /// </summary>
    [DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0"), CompilerGenerated]
    internal sealed class ListBox
    {
        /// <summary>
        /// Null until ResourceManager is first read.
        /// </summary>
        private static ResourceManager _resMgr;
        /// <summary>
        /// Null unless Culture is set; a null culture makes GetObject use the current thread's UI
        /// culture.
        /// </summary>
        private static CultureInfo _resourceCulture;

        private ListBox()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resMgr, null))
                {
                    // If no resource set under this base name exists for the culture or its
                    // neutral fallback, GetObject throws MissingManifestResourceException.
                    ResourceManager manager = new ResourceManager("Alririo.Empowering.Windows.Forms.ListBox", Assembly.GetExecutingAssembly());
                    // The barrier keeps another thread from seeing the reference before
                    // construction completes; two racing threads may each build a manager, and the
                    // later store wins.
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

        public static Bitmap ListBoxBorderM
        {
            get
            {
                // A key absent from the resource set yields null, which the cast passes through; a
                // non-Bitmap value throws InvalidCastException. The key string, not the property
                // name, decides the lookup.
                return (Bitmap) ResourceManager.GetObject("ListBoxBorderM", _resourceCulture);
            }
        }

        public static Bitmap ListBoxBorderLB
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("ListBoxBorderLB", _resourceCulture);
            }
        }

        public static Bitmap ListBoxBorderTop
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("ListBoxBorderTop", _resourceCulture);
            }
        }

        public static Bitmap ListBoxBorderRB
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("ListBoxBorderRB", _resourceCulture);
            }
        }

        public static Bitmap ListBoxBorderRight
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("ListBoxBorderRight", _resourceCulture);
            }
        }

        public static Bitmap ListBoxBorderLT
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("ListBoxBorderLT", _resourceCulture);
            }
        }

        public static Bitmap ListBoxBorderBottom
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("ListBoxBorderBottom", _resourceCulture);
            }
        }

        public static Bitmap ListBoxBorderRT
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("ListBoxBorderRT", _resourceCulture);
            }
        }

        public static Bitmap ListBoxBorderLeft
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("ListBoxBorderLeft", _resourceCulture);
            }
        }
    }
}
