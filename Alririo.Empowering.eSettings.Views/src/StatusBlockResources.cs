namespace Alririo.Empowering.eSettings.Views
{
    using System.Reflection;
    using System.Resources;

    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal sealed class StatusBlockResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        /// <summary>
        /// When null, lookups use the current thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        private StatusBlockResources() 
        {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager 
        {
            get 
            {
                if ((StatusBlockResources.resourceMan == null)) 
                {
                    // The base name must match an embedded resource in this assembly, or the first
                    // lookup throws MissingManifestResourceException.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alririo.Empowering.eSettings.eSettingsViews", typeof(StatusBlockResources).Assembly);
                    // Ensures the manager is fully built before another thread can see the field.
                    // Two threads racing here may each create one; the last write wins and either
                    // works.
                    global::System.Threading.Thread.MemoryBarrier();
                    StatusBlockResources.resourceMan = temp;
                }
                return StatusBlockResources.resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture 
        {
            get 
            {
                return StatusBlockResources.resourceCulture;
            }
            set 
            {
                StatusBlockResources.resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap ErrorImage 
        {
            get 
            {
                // Returns null when no resource has this name, and the cast passes the null on.
                object obj = ResourceManager.GetObject("ErrorImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap WarningImage 
        {
            get 
            {
                object obj = ResourceManager.GetObject("WarningImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap NormalImage 
        {
            get 
            {
                object obj = ResourceManager.GetObject("NormalImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
