/*
 * Supplies the RichTextBox bitmaps embedded in the executing assembly by string key through one
 * lazily created ResourceManager shared by all nine image properties. The static culture field
 * applies to every lookup, and nothing is cached, so each property read makes a fresh GetObject
 * call.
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
    /// Has no instances: the private constructor blocks them and every member is static.
    /// </summary>
    [CompilerGenerated, DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal sealed class RichTextBox
    {
        private static ResourceManager _resMgr;
        private static CultureInfo _resourceCulture;

        private RichTextBox()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resMgr, null))
                {
                    // Assembly.GetExecutingAssembly resolves to the assembly holding this class,
                    // so the resources must be embedded there under this base name.
                    ResourceManager manager = new ResourceManager("Alririo.Empowering.Windows.Forms.RichTextBox", Assembly.GetExecutingAssembly());
                    // Ensures the manager is fully constructed before the field becomes visible to
                    // other threads reading without a lock.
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
                // Any CultureInfo, including null, is stored as is; null means GetObject uses the
                // current UI culture at each call.
                _resourceCulture = value;
            }
        }

        public static Bitmap RichTextBoxBorderLM
        {
            get
            {
                // The lookup key is the literal string; renaming the property leaves the key
                // intact, while changing the string without the resource entry makes this return
                // null.
                return (Bitmap) ResourceManager.GetObject("RichTextBoxBorderLM", _resourceCulture);
            }
        }

        public static Bitmap RichTextBoxBorderTop
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("RichTextBoxBorderTop", _resourceCulture);
            }
        }

        public static Bitmap RichTextBoxBorderRB
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("RichTextBoxBorderRB", _resourceCulture);
            }
        }

        public static Bitmap RichTextBoxBorderBottom
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("RichTextBoxBorderBottom", _resourceCulture);
            }
        }

        public static Bitmap RichTextBoxBorderM
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("RichTextBoxBorderM", _resourceCulture);
            }
        }

        public static Bitmap RichTextBoxBorderRM
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("RichTextBoxBorderRM", _resourceCulture);
            }
        }

        public static Bitmap RichTextBoxBorderRT
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("RichTextBoxBorderRT", _resourceCulture);
            }
        }

        public static Bitmap RichTextBoxBorderLT
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("RichTextBoxBorderLT", _resourceCulture);
            }
        }

        public static Bitmap RichTextBoxBorderLB
        {
            get
            {
                // Follows the same pattern as the other eight properties: null for an absent key,
                // InvalidCastException for a non-Bitmap value.
                return (Bitmap) ResourceManager.GetObject("RichTextBoxBorderLB", _resourceCulture);
            }
        }
    }
}
