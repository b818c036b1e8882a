namespace Alririo.Empowering.eSettings.Views
{
    using System.Reflection;
    using System.Resources;

    /// <summary>
    /// A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal sealed class GrayBackgroundResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        private GrayBackgroundResources() 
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
                if ((GrayBackgroundResources.resourceMan == null)) 
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alririo.Empowering.eSettings.eSettingsViews.Controls.Resources.GrayBackground" +
                        "", typeof(GrayBackgroundResources).Assembly);
                    global::System.Threading.Thread.MemoryBarrier();
                    GrayBackgroundResources.resourceMan = temp;
                }
                return GrayBackgroundResources.resourceMan;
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
                return GrayBackgroundResources.resourceCulture;
            }
            set 
            {
                GrayBackgroundResources.resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap recLeft 
        {
            get 
            {
                object obj = ResourceManager.GetObject("recLeft", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap recMiddle 
        {
            get 
            {
                object obj = ResourceManager.GetObject("recMiddle", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   Looks up a localized resource of type System.Drawing.Bitmap.
        /// </summary>
        public static System.Drawing.Bitmap recRight 
        {
            get 
            {
                object obj = ResourceManager.GetObject("recRight", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
