namespace Alririo.Empowering.eSettings.Presenters {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    internal sealed class SecurityPresenterResources {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        private SecurityPresenterResources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Alririo.Empowering.eSettings.Presenter.Resources.SecurityPresenter", typeof(SecurityPresenterResources).Assembly);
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
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The password and settings changed successfully..
        /// </summary>
        public static string PasswdChanged {
            get {
                return ResourceManager.GetString("PasswdChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Error: Cannot set new password..
        /// </summary>
        public static string CannotSetPasswd {
            get {
                return ResourceManager.GetString("CannotSetPasswd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Change Password.
        /// </summary>
        public static string ChangePasswd {
            get {
                return ResourceManager.GetString("ChangePasswd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Passwords do not match..
        /// </summary>
        public static string PasswdNotMatch {
            get {
                return ResourceManager.GetString("PasswdNotMatch", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Wrong password..
        /// </summary>
        public static string WrongPasswd {
            get {
                return ResourceManager.GetString("WrongPasswd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password and settings created successfully..
        /// </summary>
        public static string PasswdCreated {
            get {
                return ResourceManager.GetString("PasswdCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Password.
        /// </summary>
        public static string CreatePasswd {
            get {
                return ResourceManager.GetString("CreatePasswd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The password was deleted successfully..
        /// </summary>
        public static string PasswdRemoved {
            get {
                return ResourceManager.GetString("PasswdRemoved", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Remove Password.
        /// </summary>
        public static string RemovePasswd {
            get {
                return ResourceManager.GetString("RemovePasswd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Failed to remove password..
        /// </summary>
        public static string CannotRemovePasswd {
            get {
                return ResourceManager.GetString("CannotRemovePasswd", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password must be - 4 to 8 characters..
        /// </summary>
        public static string PasswordLengthError {
            get {
                return ResourceManager.GetString("PasswordLengthError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Password must be alphanumeric characters..
        /// </summary>
        public static string PasswordInvalidChar {
            get {
                return ResourceManager.GetString("PasswordInvalidChar", resourceCulture);
            }
        }
    }
}
