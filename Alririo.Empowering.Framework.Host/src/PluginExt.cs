/*
 * Wraps an IPlugin instance and implements IPlugin itself, so the host can use the wrapper
 * wherever a plugin is expected. Each interface property and widget or page method forwards to the
 * wrapped object when one is attached. With no object attached, they return null, false or 0, or
 * do nothing. The wrapped object comes from the constructor or later from Attach, so a wrapper can
 * exist before its plugin is loaded. Meanwhile it carries host-side bookkeeping such as assembly
 * location, load and launch flags, widget position and state, ordering and a bound button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Specialized;
using System.Reflection;

using Alririo.Empowering.Framework.Interface;
using Alririo.Empowering.Windows.Forms;

namespace Alririo.Empowering.Framework.Host {
    /// <summary>
    /// Implements IPlugin by delegation, so interface calls made through this type reach whichever
    /// plugin object is currently held in iPluginObject.
    /// </summary>
    public class PluginExt : Alririo.Empowering.Framework.Interface.IPlugin {

        /// <summary>
        /// Host-side widget state, stored in wstate and exposed through WidgetEnabled; it is never
        /// passed to the wrapped plugin.
        /// </summary>
        public enum WidgetState {
            Enable,
            Disable
        }
     
        #region public Properties
        /// <summary>
        /// Each read-only interface property follows the same pattern: it forwards when a plugin is
        /// attached, else it returns the type's empty value.
        /// </summary>
        public AppFeatureCollection AppFeatures {
            get {
                if (iPluginObject != null)
                    return iPluginObject.AppFeatures;
                return null;
            }
        }
        public string AppName {
            get {
                if (iPluginObject != null)
                    return iPluginObject.AppName;
                return null;
            }
        }
        public StringCollection Version {
            get {
                if (iPluginObject != null)
                    return iPluginObject.Version;
                return null;
            }
        }
        public string Tooltip {
            get {
                if (iPluginObject != null)
                    return iPluginObject.Tooltip;
                return null;
            }
        }
        /// <summary>
        /// ID is not forwarded: the value lives only in this wrapper, starts at 0, and the wrapped
        /// plugin never sees it.
        /// </summary>
        public int ID {
            get {
                return appID;
            }
            set {
                appID = value;
            }
        }
        /// <summary>
        /// The getter prefers the attached plugin's icon, but the setter writes only the local
        /// field shared with PluginPreloadIcon. After attachment, a value set here is stored but no
        /// longer returned by this property.
        /// </summary>
        public Image AppIcon {
            get {
                if (iPluginObject != null)
                    return iPluginObject.AppIcon;
                return appIcon;
            }
            set {
                appIcon = value;
            }
        }
        public AlphaImageList AppHoverImage {
            get {
                if (iPluginObject != null)
                    return iPluginObject.AppHoverImage;
                return null;
            }
        }
        /// <summary>
        /// Returns 0 rather than null when nothing is attached, since the property type is a value
        /// type.
        /// </summary>
        public int AppHoverImageInterval {
            get {
                if (iPluginObject != null)
                    return iPluginObject.AppHoverImageInterval;
                return 0;
            }
        }
        public Image AppHoverTextImage {
            get {
                if (iPluginObject != null)
                    return iPluginObject.AppHoverTextImage;
                return null;
            }
        }
        public Image AppFormImage {
            get {
                if (iPluginObject != null)
                    return iPluginObject.AppFormImage;
                return null;
            }
        }
        public Image AppFormTextImage {
            get {
                if (iPluginObject != null)
                    return iPluginObject.AppFormTextImage;
                return null;
            }
        }
        public Cursor AppDNDCursor {
            get {
                if (iPluginObject != null)
                    return iPluginObject.AppDNDCursor;
                return null;
            }
        }
        public Form Widget {
            get {
                if (iPluginObject != null)
                    return iPluginObject.Widget;
                return null;
            }
        }
        public System.Windows.Forms.UserControl AppPage {
            get {
                if (iPluginObject != null)
                    return iPluginObject.AppPage;
                return null;
            }
        }
        public ArrayList AppFuncBtns {
            get {
                if (iPluginObject != null)
                    return iPluginObject.AppFuncBtns;
                return null;
            }
        }
        /// <summary>
        /// Reports false when no plugin is attached, so readiness can be checked before and after
        /// loading without a null test.
        /// </summary>
        public bool Ready {
            get {
                if (iPluginObject != null)
                    return iPluginObject.Ready;
                return false;
            }
        }

        #endregion

        #region public methods
        /// <summary>
        /// The widget and page methods silently do nothing when no plugin is attached; callers get
        /// no signal that the call was skipped.
        /// </summary>
        public void ShowWidget() {
            if (iPluginObject != null)
                iPluginObject.ShowWidget();                      
        }
        public void CloseWidget() {
            if (iPluginObject != null)
                iPluginObject.CloseWidget();          
        }
        public void HideWidget() {
            if (iPluginObject != null)
                iPluginObject.HideWidget();                     
        }
        public void ShowPage() {
            if (iPluginObject != null)
                iPluginObject.ShowPage();
        }
        public void HidePage() {
            if (iPluginObject != null)
                iPluginObject.HidePage();
        }
        public void ClosePage() {
            if (iPluginObject != null)
                iPluginObject.ClosePage();
        }
        public void LaunchHelp() {
            if (iPluginObject != null)
                iPluginObject.LaunchHelp();
        }

        /// <summary>
        /// Unlike the members above, both accessors use iPluginObject without a null check, so
        /// subscribing requires a plugin to be attached first. Handlers stay on the object that was
        /// attached when they were added.
        /// </summary>
        public event IPluginDelegates.UpdateHandler OnUpdateApp {
            add {
                iPluginObject.OnUpdateApp += value;
            }
            remove {
                iPluginObject.OnUpdateApp -= value;
            }
        }

        /// <summary>
        /// Also forwards without a null check, so it must only be wired up after a plugin is
        /// attached.
        /// </summary>
        public void BarCloseHandler(object sender, EventArgs args) {
            iPluginObject.BarCloseHandler(sender, args);
        }

        #endregion

        #region private fields
        /// <summary>
        /// Null until set by the one-argument constructor or by Attach; every null check in this
        /// class tests this field.
        /// </summary>
        private IPlugin iPluginObject = null;
     
        private bool initFinish = false;
        
        private bool launched = false;

        private int appID = 0;
        /// <summary>
        /// Backing field for both AppIcon and PluginPreloadIcon.
        /// </summary>
        private Image appIcon = null;
        
        private Point wlocation = Point.Empty;
        /// <summary>
        /// Starts as Disable until the host changes it through WidgetEnabled.
        /// </summary>
        private WidgetState wstate = WidgetState.Disable;
        private bool warningsetuppassword = false;
        private bool widgetClose = false;
        private bool loadErr = false;

        /// <summary>
        /// These four strings start empty, not null, and are only stored and returned here.
        /// </summary>
        private string pluginFolderName = "";
        private string assemblyName = "";
        private string className = "";
        private string assemblyfullpath = "";
        private bool requireDefalutPos = false;
        private Point defaultPos = Point.Empty;
        private bool needToAddIn = false;
        /// <summary>
        /// Both start at -1 until the host assigns them; nothing in this class reads them besides
        /// their getters.
        /// </summary>
        private int setupviewindex = -1;
        private int order = -1;  

        /// <summary>
        /// The host-side button bound to this plugin, stored and returned as is.
        /// </summary>
        private AmazingButton appBtn = null;
     
        #endregion
      
        #region public method

        public PluginExt(Alririo.Empowering.Framework.Interface.IPlugin p) {
            iPluginObject = p;
        }


        /// <summary>
        /// Leaves iPluginObject null, so every forwarding member returns its empty value until
        /// Attach is called.
        /// </summary>
        public PluginExt() {
        }

        /// <summary>
        /// Returns the wrapped object directly, which may be null.
        /// </summary>
        public IPlugin IPluginInst {
            get {
                return iPluginObject;
            }
        }

        /// <summary>
        /// Reads and writes pluginFolderName; the property name and the field name differ.
        /// </summary>
        public string PluginRegName {
            get {
                return pluginFolderName;
            }
            set {
                pluginFolderName = value;
            }
        }
        public string AssemblyName {
            get {
                return assemblyName;
            }
            set {
                assemblyName = value;
            }
        }
        public string ClassName {
            get {
                return className;
            }
            set {
                className = value;
            }
        }
        public string AssemblyPath {
            get {
                return assemblyfullpath;
            }
            set {
                assemblyfullpath = value;
            }
        }
        /// <summary>
        /// Shares appIcon with AppIcon. Example: set this to icon X with no plugin attached, and
        /// AppIcon also returns X. After Attach(p), AppIcon returns p.AppIcon while this property
        /// still returns X.
        /// </summary>
        public Image PluginPreloadIcon {
            get {
                return appIcon;
            }
            set {
                appIcon = value;
            }
        }
       
        public AmazingButton AppBtn {
            get {
                return appBtn;
            }
            set {
                appBtn = value;
            }
        }
        public bool InitFinish {
            get {
                return initFinish;
            }
            set {
                initFinish = value;
            }
        }
        public bool Launched {
            get {
                return launched;
            }
            set {
                launched = value;
            }
        }       
        /// <summary>
        /// Starts at Point.Empty, that is (0, 0), and is kept separately from DefaultPosition.
        /// </summary>
        public Point WidgetLocation {
            get {
                return wlocation;
            }
            set {
                wlocation = value;
            }
        }
        public int Order {
            get {
                return order;
            }
            set {
                order = value;
            }
        }
        public WidgetState WidgetEnabled {
            get {
                return wstate;
            }
            set {
                wstate = value;
            }
        }
        public bool WarningSetupPassword {
            get {
                return warningsetuppassword;
            }
            set {
                warningsetuppassword = value;
            }
        }
        public bool NeedToAddInCollection {
            get {
                return needToAddIn;
            }
            set {
                needToAddIn = value;
            }
        }
        public int SetupViewIndex {
            get {
                return setupviewindex;
            }
            set {
                setupviewindex = value;
            }
        }
        public bool WidgetClose {
            get {
                return widgetClose;
            }
            set {
                widgetClose = value;
            }
        }
        public bool LoadErr {
            get {
                return loadErr;
            }
            set {
                loadErr = value;
            }
        }
        /// <summary>
        /// The flag and DefaultPosition are stored independently; setting one does not change the
        /// other.
        /// </summary>
        public bool RequireDefaultPos {
            get {
                return requireDefalutPos;
            }
            set {
                requireDefalutPos = value;
            }
        }
        public Point DefaultPosition {
            get {
                return defaultPos;
            }
            set {
                defaultPos = value;
            }
        }  

        /// <summary>
        /// Replaces any previously held plugin without touching it. Handlers added earlier through
        /// OnUpdateApp remain on the old object, and removing them through this wrapper afterwards
        /// acts on the new one.
        /// </summary>
        public void Attach(IPlugin p) {
            iPluginObject = p;
        }
        
        #endregion

    }
}
