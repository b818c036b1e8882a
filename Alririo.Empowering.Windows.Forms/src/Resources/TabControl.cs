/*
 * Supplies the forty TabControl bitmaps embedded in the executing assembly, each fetched by string
 * key through one lazily created ResourceManager. The keys fall into families by prefix: Tab with
 * Normal, Hover, Pressed, Disabled and Focused states, each in L, ML, M, MR and R pieces; TabBg in
 * L, M and R; Next and Prev, each in Normal, Hover, Pressed and Disabled; and four Border keys.
 * All properties share the manager and the static culture field, and no result is cached.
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
    /// The private constructor blocks instantiation, so members are reached only through the class
    /// name; DebuggerNonUserCode lets Just My Code stepping skip them.
    /// </summary>
    [CompilerGenerated, DebuggerNonUserCode, GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal sealed class TabControl
    {
        /// <summary>
        /// Filled on the first ResourceManager read and reused by all forty properties afterwards.
        /// </summary>
        private static ResourceManager _resMgr;
        /// <summary>
        /// Null by default, in which case GetObject picks the current thread's UI culture on each
        /// call.
        /// </summary>
        private static CultureInfo _resourceCulture;

        private TabControl()
        {
        }

        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resMgr, null))
                {
                    // Resources must be embedded in the assembly holding this class under this
                    // base name; if no set is found for the culture or its neutral fallback,
                    // GetObject throws MissingManifestResourceException.
                    ResourceManager manager = new ResourceManager("Alririo.Empowering.Windows.Forms.TabControl", Assembly.GetExecutingAssembly());
                    // The barrier ensures another thread never sees the field set to a manager
                    // whose construction is not yet visible; concurrent first reads may each build
                    // a manager, and the last store is kept.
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
                // The setter is static, so a culture set here affects lookups from every thread
                // until it is reset.
                _resourceCulture = value;
            }
        }

        public static Bitmap TabPressedM
        {
            get
            {
                // The keys are spread through the class in no family order; since each lookup is
                // by string, member order does not matter.
                return (Bitmap) ResourceManager.GetObject("TabPressedM", _resourceCulture);
            }
        }

        public static Bitmap BorderNormalT
        {
            get
            {
                // An absent key returns null through the cast rather than throwing; a non-Bitmap
                // value throws InvalidCastException.
                return (Bitmap) ResourceManager.GetObject("BorderNormalT", _resourceCulture);
            }
        }

        public static Bitmap TabNormalR
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabNormalR", _resourceCulture);
            }
        }

        public static Bitmap TabNormalL
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabNormalL", _resourceCulture);
            }
        }

        public static Bitmap TabNormalM
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabNormalM", _resourceCulture);
            }
        }

        public static Bitmap BorderLT
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("BorderLT", _resourceCulture);
            }
        }

        public static Bitmap TabBgL
        {
            get
            {
                // TabBg has only three pieces, L, M and R, with no ML or MR keys.
                return (Bitmap) ResourceManager.GetObject("TabBgL", _resourceCulture);
            }
        }

        public static Bitmap TabBgM
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabBgM", _resourceCulture);
            }
        }

        public static Bitmap NextHover
        {
            get
            {
                // One of eight Next and Prev keys, each family covering Normal, Hover, Pressed and
                // Disabled.
                return (Bitmap) ResourceManager.GetObject("NextHover", _resourceCulture);
            }
        }

        public static Bitmap PrevDisabled
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("PrevDisabled", _resourceCulture);
            }
        }

        public static Bitmap TabHoverM
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabHoverM", _resourceCulture);
            }
        }

        public static Bitmap TabHoverL
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabHoverL", _resourceCulture);
            }
        }

        public static Bitmap TabHoverML
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabHoverML", _resourceCulture);
            }
        }

        public static Bitmap TabDisabledMR
        {
            get
            {
                // The property name and key string match here as in every member, but only the
                // string reaches GetObject, so editing one without the other changes what is
                // loaded.
                return (Bitmap) ResourceManager.GetObject("TabDisabledMR", _resourceCulture);
            }
        }

        public static Bitmap TabDisabledR
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabDisabledR", _resourceCulture);
            }
        }

        public static Bitmap BorderRT
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("BorderRT", _resourceCulture);
            }
        }

        public static Bitmap TabDisabledL
        {
            get
            {
                // Lookups honour Culture, so a culture-specific resource set can replace any of
                // these images; otherwise the neutral set is used.
                return (Bitmap) ResourceManager.GetObject("TabDisabledL", _resourceCulture);
            }
        }

        public static Bitmap TabBgR
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabBgR", _resourceCulture);
            }
        }

        public static Bitmap TabPressedL
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabPressedL", _resourceCulture);
            }
        }

        public static Bitmap TabHoverMR
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabHoverMR", _resourceCulture);
            }
        }

        public static Bitmap BorderBG
        {
            get
            {
                // BorderBG sits alongside BorderNormalT, BorderLT and BorderRT as the four Border
                // keys.
                return (Bitmap) ResourceManager.GetObject("BorderBG", _resourceCulture);
            }
        }

        public static Bitmap TabHoverR
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabHoverR", _resourceCulture);
            }
        }

        public static Bitmap TabPressedR
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabPressedR", _resourceCulture);
            }
        }

        public static Bitmap TabFocusedML
        {
            get
            {
                // The Focused family has the same five pieces as the other tab states.
                return (Bitmap) ResourceManager.GetObject("TabFocusedML", _resourceCulture);
            }
        }

        public static Bitmap TabDisabledML
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabDisabledML", _resourceCulture);
            }
        }

        public static Bitmap NextPressed
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("NextPressed", _resourceCulture);
            }
        }

        public static Bitmap TabNormalML
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabNormalML", _resourceCulture);
            }
        }

        public static Bitmap PrevHover
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("PrevHover", _resourceCulture);
            }
        }

        public static Bitmap TabPressedML
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabPressedML", _resourceCulture);
            }
        }

        public static Bitmap TabDisabledM
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabDisabledM", _resourceCulture);
            }
        }

        public static Bitmap TabPressedMR
        {
            get
            {
                // Each call goes to GetObject again; nothing in this class keeps the returned
                // object.
                return (Bitmap) ResourceManager.GetObject("TabPressedMR", _resourceCulture);
            }
        }

        public static Bitmap TabFocusedL
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabFocusedL", _resourceCulture);
            }
        }

        public static Bitmap TabFocusedM
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabFocusedM", _resourceCulture);
            }
        }

        public static Bitmap TabNormalMR
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabNormalMR", _resourceCulture);
            }
        }

        public static Bitmap NextDisabled
        {
            get
            {
                // NextDisabled and PrevDisabled are looked up like any other key; nothing here
                // checks state or picks among variants.
                return (Bitmap) ResourceManager.GetObject("NextDisabled", _resourceCulture);
            }
        }

        public static Bitmap TabFocusedR
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabFocusedR", _resourceCulture);
            }
        }

        public static Bitmap NextNormal
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("NextNormal", _resourceCulture);
            }
        }

        public static Bitmap PrevNormal
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("PrevNormal", _resourceCulture);
            }
        }

        public static Bitmap TabFocusedMR
        {
            get
            {
                return (Bitmap) ResourceManager.GetObject("TabFocusedMR", _resourceCulture);
            }
        }

        public static Bitmap PrevPressed
        {
            get
            {
                // Last of the forty lookups; adding a key needs both a resource entry and a
                // matching property here.
                return (Bitmap) ResourceManager.GetObject("PrevPressed", _resourceCulture);
            }
        }
    }
}
