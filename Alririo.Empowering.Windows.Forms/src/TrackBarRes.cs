/*
 * Gives typed access to the track bar bitmaps stored in the assembly's TrackBarRes resources.
 * ResourceManager is created on first use and cached in a static field. Each bitmap property looks
 * its name up through it with the Culture override and casts the result to Bitmap.
 */
namespace Alririo.Empowering.Windows.Forms {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class TrackBarRes {
        
        /// <summary>
        /// Null until the first ResourceManager read; after that every lookup reuses the one
        /// instance.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null unless Culture is set, in which case ResourceManager falls back to the thread's
        /// CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        /// <summary>
        /// All members are static, so no instance is needed for lookups.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TrackBarRes() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource's full name in this assembly,
                    // or the first lookup throws MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alririo.Empowering.Windows.Forms.TrackBar.TrackBarRes", typeof(TrackBarRes).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                // Affects only lookups made through this class after it is set.
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap TrackBallD {
            get {
                // GetObject returns null for a missing name, so the property then returns null; an
                // entry of another type makes the cast throw InvalidCastException.
                object obj = ResourceManager.GetObject("TrackBallD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TrackBallH {
            get {
                object obj = ResourceManager.GetObject("TrackBallH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TrackBallN {
            get {
                object obj = ResourceManager.GetObject("TrackBallN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TrackBallP {
            get {
                object obj = ResourceManager.GetObject("TrackBallP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// Each remaining property repeats the same lookup under its own resource name, so a
        /// renamed resource entry needs the matching string changed here.
        /// </summary>
        internal static System.Drawing.Bitmap TrackBarLine {
            get {
                object obj = ResourceManager.GetObject("TrackBarLine", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TrackBarLine1 {
            get {
                object obj = ResourceManager.GetObject("TrackBarLine1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TrackBarLineD {
            get {
                object obj = ResourceManager.GetObject("TrackBarLineD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// No bitmap is cached by this class, so each property read calls GetObject again.
        /// </summary>
        internal static System.Drawing.Bitmap TrackBarThumbD {
            get {
                object obj = ResourceManager.GetObject("TrackBarThumbD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TrackBarThumbH {
            get {
                object obj = ResourceManager.GetObject("TrackBarThumbH", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TrackBarThumbN {
            get {
                object obj = ResourceManager.GetObject("TrackBarThumbN", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TrackBarThumbP {
            get {
                object obj = ResourceManager.GetObject("TrackBarThumbP", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
