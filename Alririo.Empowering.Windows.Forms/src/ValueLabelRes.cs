/*
 * Gives typed access to the value label bitmaps in the assembly's ValueLabelRes resources, through
 * a lazily created, cached ResourceManager, with the optional Culture override applied to each
 * lookup.
 */
namespace Alririo.Empowering.Windows.Forms {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ValueLabelRes {
        
        /// <summary>
        /// Created on the first ResourceManager read and reused afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Null by default, meaning lookups follow the current thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ValueLabelRes() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name has to match the embedded resource's full name, or the first
                    // GetObject call throws MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alririo.Empowering.Windows.Forms.ValueLabel.ValueLabelRes", typeof(ValueLabelRes).Assembly);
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
            // Changing the culture affects later lookups of every bitmap property here.
            set {
                resourceCulture = value;
            }
        }
        
        internal static System.Drawing.Bitmap BG_L {
            get {
                // A missing name gives null, which the cast passes through; an entry of another
                // type throws InvalidCastException.
                object obj = ResourceManager.GetObject("BG_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BG_R {
            get {
                object obj = ResourceManager.GetObject("BG_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        /// The ValueBG_ pair and the BG_ pair use the same lookup; each read calls GetObject again
        /// rather than reusing a bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ValueBG_L {
            get {
                object obj = ResourceManager.GetObject("ValueBG_L", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ValueBG_R {
            get {
                object obj = ResourceManager.GetObject("ValueBG_R", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
