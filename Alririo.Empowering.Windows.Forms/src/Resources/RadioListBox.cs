/*
 * Supplies the RadioListBox bitmaps and one string resource from the executing assembly through a
 * single lazily created ResourceManager. Eight Bitmap properties and Name all read that manager
 * with the shared static culture, so setting Culture changes every later lookup from this class;
 * each read goes back to the manager.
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
    /// Static-only: the private constructor below blocks instantiation, and DebuggerNonUserCode
    /// lets Just My Code stepping skip these members.
    /// </summary>
    [DebuggerNonUserCode, CompilerGenerated, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal sealed class RadioListBox
    {
        private static ResourceManager _resMgr;
        /// <summary>
        /// Stays null by default, which makes GetObject fall back to the current thread's UI
        /// culture.
        /// </summary>
        private static CultureInfo _resourceCulture;

        private RadioListBox()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resMgr, null))
                {
                    ResourceManager manager = new ResourceManager("Alririo.Empowering.Windows.Forms.RadioListBox", Assembly.GetExecutingAssembly());
                    // Publishes the manager only after its construction is visible to other
                    // threads; concurrent first reads may each create one, and the last store is
                    // kept.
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
                // The field is static, so the value applies process-wide to all threads, not per
                // thread.
                _resourceCulture = value;
            }
        }

        public static Bitmap RadioListBoxLT
        {
            get
            {
                // Returns null when the key is absent from the resource set; a stored value that
                // is not a Bitmap makes the cast throw.
                return (Bitmap) ResourceManager.GetObject("RadioListBoxLT", _resourceCulture);
            }
        }

        public static Bitmap RadioListBoxRB
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("RadioListBoxRB", _resourceCulture);
            }
        }

        public static Bitmap RadioListBoxLeft
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("RadioListBoxLeft", _resourceCulture);
            }
        }

        public static Bitmap RadioListBoxBottom
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("RadioListBoxBottom", _resourceCulture);
            }
        }

        public static Bitmap RadioListBoxLB
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("RadioListBoxLB", _resourceCulture);
            }
        }

        public static Bitmap RadioListBoxTop
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("RadioListBoxTop", _resourceCulture);
            }
        }

        public static Bitmap RadioListBoxRT
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("RadioListBoxRT", _resourceCulture);
            }
        }

        public static Bitmap RadioListBoxRight
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("RadioListBoxRight", _resourceCulture);
            }
        }

        public static string Name
        {
            get
            {
                // Unlike the other properties, this key names a string entry; a non-string value
                // would make the cast throw, and an absent key gives null.
                return (string) ResourceManager.GetObject("$this.Name", _resourceCulture);
            }
        }
    }
}
