/*
 * Supplies the six TabPage bitmaps, keyed LM, RM, RB, Bottom, Middle and LB, from the executing
 * assembly through one lazily created ResourceManager shared with the static culture field. Each
 * property read calls GetObject again; nothing is cached here.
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
    /// Static-only holder; the private constructor prevents instances.
    /// </summary>
    [CompilerGenerated, DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal sealed class TabPage
    {
        private static ResourceManager _resMgr;
        /// <summary>
        /// While this is null, GetObject uses the current thread's UI culture; once set, it applies
        /// to all later lookups in the process.
        /// </summary>
        private static CultureInfo _resourceCulture;

        private TabPage()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resMgr, null))
                {
                    ResourceManager manager = new ResourceManager("Alririo.Empowering.Windows.Forms.TabPage", Assembly.GetExecutingAssembly());
                    // Keeps other threads from observing the field before the manager is fully
                    // built; two first readers may each build one.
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

        public static Bitmap LM
        {
            get
            {
                // Returns null if the key is missing from the resource set; a stored value that is
                // not a Bitmap throws InvalidCastException at the cast.
                return (Bitmap) ResourceManager.GetObject("LM", _resourceCulture);
            }
        }

        public static Bitmap RM
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("RM", _resourceCulture);
            }
        }

        public static Bitmap RB
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("RB", _resourceCulture);
            }
        }

        public static Bitmap Bottom
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Bottom", _resourceCulture);
            }
        }

        public static Bitmap Middle
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("Middle", _resourceCulture);
            }
        }

        public static Bitmap LB
        {
            get
            {
                // The key string alone drives the lookup, so it must match the resource entry
                // exactly.
                return (Bitmap) ResourceManager.GetObject("LB", _resourceCulture);
            }
        }
    }
}
