namespace Alririo.Empowering.eSettings.Plugin
{
	using System;
	using System.Drawing;
    using System.Security;
    using System.Security.Principal;
    using System.Text;
    using System.Threading;

    using Interface = Alririo.Empowering.eSettings.Interfaces;
	using Framework = Alririo.Empowering.Framework.Interface;
	using Model = Alririo.Empowering.eSettings.Model;
	using Presenter = Alririo.Empowering.eSettings.Presenters;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using View = Alririo.Empowering.eSettings.Views;
	using PluginResources = Alririo.Empowering.eSettings.Plugin.Resources.eSettingsPluginResources;
	using System.Collections;
	using System.Collections.Specialized;

	using WMI = System.Management;
	using Microsoft.Win32;
	using System.IO;

    using log4net;
    using log4net.Config;

    /// <summary>
    /// Alririo eSettings Plugin API(Based on Alririo.Empowering.Framework.IPlugin)
    /// </summary>
	public class eSettingsPlugin : Framework.IPlugin
	{
        private static readonly ILog logger = LogManager.GetLogger("eSettingsPlugin");

        /// <summary>
        /// This holds the subscribers added through OnUpdateApp. It is null while there are none.
        /// </summary>
        private Framework.IPluginDelegates.UpdateHandler update = null;

		#region implement of RegistService

		/// <summary>
		/// Implement a static method to call win32 API
		/// </summary>
		/// <param name="str"></param>
		/// <returns></returns>
	    [DllImport("user32.dll", CharSet=CharSet.Unicode)]
		public static extern IntPtr LoadCursorFromFile(string str);

		private Interface.Main.IEsettingsMainViewPresenter mainViewPresenter = null;
        private Model.Interfaces.Computer.IComputer computer = null;

        // To update system uptime properties.
        private Thread systemUptimeUpdaterThread = null;
        /// <summary>
        /// The current sleep interval in milliseconds. It drops to 3000 while the OS data is not
        /// ready and goes back to the default after each successful update.
        /// </summary>
        private int systemUptimeUpdaterInterval = 60000;
        /// <summary>
        /// The minute interval the updater returns to after each successful tooltip refresh.
        /// </summary>
        private readonly int systemUptimeUpdaterIntervalDefault = 60000;
        /// <summary>
        /// This stays true while the updater loop should run.
        /// </summary>
        private bool systemUptimeUpdaterEnable = true;

		// App features
		private Framework.AppFeatureCollection appFeatures = null;

        // App name
        private readonly string appName = "Alririo eSettings Management";

        // App version
        private readonly Version version = typeof(eSettingsPlugin).Assembly.GetName().Version;
        private StringCollection versionCollection = null;

        // App tool tip
        private string tooltip = PluginResources.ToolTip;

        // App ID
        private readonly int id = 8000;

        // App Cursor

        private Cursor appDNDCursor = null;

        // App main view 
        private View.MainView mainView = null;

        // Cursor file location
        private readonly string appFolder = "eSettings";
        private readonly string cursorFile = "eSettings_forbid.cur";
        private readonly string baseFolderPath = "SOFTWARE\\Alririo\\Empowering Technology 2.0\\Framework";

        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
	    public eSettingsPlugin()
		{
            // logger initial
            XmlConfigurator.Configure(new FileInfo("eSettingsLogConfig.xml"));
            // These log lines depend on the log4net configuration loaded just above, so they must
            // come after XmlConfigurator.Configure.
            logger.Info(string.Format("Alririo eSettings Management Started at {0}", DateTime.Now));
            logger.Info(string.Format("Machine ID: {0}", System.Environment.MachineName));
            logger.Info(string.Format("Current Path: {0}", System.Environment.CurrentDirectory));
            logger.Info(string.Format("System Path: {0}", System.Environment.SystemDirectory));

            // App features
            appFeatures = new Framework.AppFeatureCollection();

            // Main app support sys tray
            appFeatures.Add(Framework.AppFeature.SysTray);

            // Check current user is guest or not.
            //
            // Check whether current user is in Guest group or not before you get system info.
            // 1) When current user is guest, Computer should be null.
            // 2) Otherwise, Computer should not be null.
            //
            // Exception of security.
            try
            {
                // Get the WindowsIdentity for this user.
                WindowsIdentity wi = WindowsIdentity.GetCurrent();

                // Create a WindowsPrincipal from the identity.
                WindowsPrincipal wp = new WindowsPrincipal( wi );

                // Guests never touch ComputerSingleton, so no system information is gathered for
                // them.
                if( !wp.IsInRole( WindowsBuiltInRole.Guest ) )
                    // Get system info when current user isn't guest
                    computer = Model.ComputerSingleton.Computer;
                else
                    // Reset when current user is guest
                    computer = null;
            }
            catch( SecurityException se )
            {
                // A failed identity check is treated the same as a guest: no system info.
                logger.Info( string.Format( "Caugth security exception: {0}", se.ToString() ) );

                // Reset to null
                computer = null;
            }

			// The presenter receives computer even when it is null, so it must handle the guest
			// case.
			mainViewPresenter = new Presenter.EsettingsMainViewPresenter(computer);
			mainViewPresenter.AttachViewFactory(new View.ViewFactory());

            // The updater starts last, after computer and the presenter are set, so its first pass
            // sees their final values.
            systemUptimeUpdaterThread = new Thread( systemUptimeUpdater );
            systemUptimeUpdaterThread.Name = "System Uptime Updater Thread";
            // As a background thread, the updater does not block host shutdown.
            systemUptimeUpdaterThread.IsBackground = true;
            // Copying the creator's cultures makes the updater's resource lookups (Days, Hrs,
            // UpTime) use the same language as the UI.
            systemUptimeUpdaterThread.CurrentCulture = Thread.CurrentThread.CurrentCulture;
            systemUptimeUpdaterThread.CurrentUICulture = Thread.CurrentThread.CurrentUICulture;

            systemUptimeUpdaterThread.Start();
		}

        /// <summary>
        /// Destructor
        /// </summary>
        ~eSettingsPlugin()
		{
            // The finalizer only clears the loop flag. The updater thread is a background thread
            // and will not keep the process alive either way.
            systemUptimeUpdaterEnable = false;
		}

        /// <summary>
        /// System uptime updater, minute interval and on demand.
        /// </summary>
        private void systemUptimeUpdater()
        {
            // This flag is the only exit condition. Once it is cleared, the loop stops after its
            // current sleep.
            while( systemUptimeUpdaterEnable )
            {
                // Nothing runs until a host has subscribed to OnUpdateApp and system info is
                // available. For guests, computer stays null, so the tooltip keeps the default
                // resource text.
                if( update != null && computer != null )
                {
                    // Until the OS data is ready, the loop polls every 3 seconds instead of every
                    // minute.
                    if( computer.ReadyFlags.Contains( Model.Interfaces.Computer.IsReady.OS ) )
                    {
                        // LastBoot is a WMI DMTF datetime string. The converter turns it into a
                        // local DateTime, so subtracting it from DateTime.Now gives the local
                        // uptime.
                        TimeSpan upTime = DateTime.Now.Subtract( WMI.ManagementDateTimeConverter.ToDateTime( computer.OS.LastBoot ) );

                        // Uptimes under one minute produce no tooltip and leave the interval
                        // unchanged, so the loop checks again after the current interval.
                        if( upTime.Days > 0 || upTime.Hours > 0 || upTime.Minutes > 0 )
                        {
                            StringBuilder sb = new StringBuilder();

                            // Each part appears only when it is non-zero, using the singular
                            // resource for 1 and the plural above 1. For example, 2 days, 3 hours,
                            // 5 minutes gives "2 Days 03 Hrs 05 Mins", and 1 day, 0 hours, 7
                            // minutes gives "1 Day 07 Mins".
                            if( upTime.Days > 0 )
                                if( upTime.Days > 1 )
                                    sb.Append( string.Format( "{0} {1} ", upTime.Days, PluginResources.Days ) );
                                else
                                    sb.Append( string.Format( "{0} {1} ", upTime.Days, PluginResources.Day ) );

                            // Hours are zero-padded to two digits, so 3 becomes "03".
                            if( upTime.Hours > 0 )
                                if( upTime.Hours > 1 )
                                    sb.Append( string.Format( "{0:00} {1} ", upTime.Hours, PluginResources.Hours ) );
                                else
                                    sb.Append( string.Format( "{0:00} {1} ", upTime.Hours, PluginResources.Hour ) );

                            // The minutes part has no trailing space because it is always the last
                            // part.
                            if( upTime.Minutes > 0 )
                                if( upTime.Minutes > 1 )
                                    sb.Append( string.Format( "{0:00} {1}", upTime.Minutes, PluginResources.Mins ) );
                                else
                                    sb.Append( string.Format( "{0:00} {1}", upTime.Minutes, PluginResources.Min ) );

                            // The UpTime resource wraps the composed parts, for example "System
                            // has been up 2 Days 03 Hrs 05 Mins".
                            tooltip = string.Format( PluginResources.UpTime, sb.ToString() );

                            // The handler is invoked on this background thread, not the UI thread,
                            // so subscribers must marshal any control updates themselves.
                            Framework.UpdateEventArgs args = new Framework.UpdateEventArgs();
                            args.ID = id;
                            args.UpdateObjects = new System.Collections.ObjectModel.Collection<Framework.Component>();
                            args.UpdateObjects.Add( Framework.Component.Tooltip );
                            update( this, args );

                            // Recover to minute interval
                            systemUptimeUpdaterInterval = systemUptimeUpdaterIntervalDefault;
                        }
                    }
                    else
                        // 3 secs : find out the problem operation as soon as possible.
                        systemUptimeUpdaterInterval = 3000;
                }

                // The sleep also runs before any update is possible, so the first tooltip appears
                // at most one interval after the data becomes ready.
                Thread.Sleep( systemUptimeUpdaterInterval );
            }
        }

		#region Implementation of IPlugin

		#region Privative properties

		#region Implementation of IPlugIn.AppFeature
		/// <summary>
		/// Get a AppFeatureCollection
		/// </summary>
		public Framework.AppFeatureCollection AppFeatures
		{
			get
			{
				return appFeatures;
			}
		}

		#endregion

		#region Implementation of IPlugIn.AppName
		/// <summary>
		/// Get a string value, its content is app name.
		/// </summary>
		public string AppName
		{
			get
			{
				return appName;
			}
		}

		#endregion

		#region Implementation of IPlugIn.Version
		/// <summary>
		/// Get a string collection, its content is version.
		/// </summary>
		public StringCollection Version
		{
            get
            {
                // Built once on first access and then reused. The format is
                // "name,Major.Minor.Build", for example "Alririo eSettings Management,2.1.30"; the
                // revision number is dropped.
                if( versionCollection == null )
                {
                    string version = null;

                    versionCollection = new StringCollection();
                    version = string.Format("{0},{1}.{2}.{3}",
                                    appName,
                                    this.version.Major,
                                    this.version.Minor,
                                    this.version.Build);

                    versionCollection.Add(version);
                }

                return versionCollection;
            }
		}
		#endregion

		#region Implementation of IPlugIn.ToolTip

		/// <summary>
		/// Get a string value, its content is tooltip of app
		/// </summary>
		public string Tooltip 
		{
			get
			{
				return this.tooltip;
			}
		}
		#endregion

		#region Implementation of IPlugIn.ID
		/// <summary>
		/// Get a int32 value that represent of app's ID
		/// </summary>
		public int ID
		{
			get
			{
				return this.id;
			}
		}
		#endregion

		#region Implementation of IPlugIn.AppIcon
		/// <summary>
		/// Get a Image that represent of app's icon
		/// </summary>
		public System.Drawing.Image AppIcon 
		{
			get 
			{
				return PluginResources.AppIcon;
			}
		}
		#endregion

		#region Implementation of IPlugIn.AppHoverImage
		/// <summary>
		/// Get a AlphaImageList that represent of app's hover icons
		/// </summary>
		public Alririo.Empowering.Windows.Forms.AlphaImageList AppHoverImage 
		{
			get 
			{
				// Hover images and function buttons come from the presenter, so they follow its
				// state, including the guest case.
				return mainViewPresenter.AppHoverImage;
			}
		}

		/// <summary>
		/// App Hover Image Interval.
		/// </summary>
		public int AppHoverImageInterval
		{
			get 
			{
				return mainViewPresenter.AppHoverImageInterval;
			}
		}
		#endregion

		#region Implementation of IPlugIn.AppHoverTextImage
		/// <summary>
		/// Get a Image that represent of app's hover text icons
		/// </summary>
		public Image AppHoverTextImage 
		{
			get 
			{
				return mainViewPresenter.AppHoverTextImage;
			}
		}
		#endregion

		#region Implementation of IPlugIn.AppFormImage
		/// <summary>
		/// Get a Image that represent of app's icon
		/// </summary>
		public Image AppFormImage
		{
			get
			{
				return mainViewPresenter.AppFormImage;
			}
		}

		#endregion

		#region Implementation of IPlugIn.AppFormTextImage
		/// <summary>
		/// Get a Image that represent of app's text icon
		/// </summary>
		public Image AppFormTextImage
		{
			get
			{
				return mainViewPresenter.AppFormTextImage;
			}
		}

		#endregion


		#region Implementation of IPlugIn.AppDNDCursor
		/// <summary>
		/// Get a Cursor that represent of app's cursor
		/// </summary>
		public Cursor AppDNDCursor
		{
			get
			{
				// The cursor is loaded on first request only. After that, the same Cursor instance
				// is returned.
				if(appDNDCursor == null)
					this.createCursor();

				return this.appDNDCursor;
			}
		}

		#endregion

		#region Implementation of IPlugIn.Widget
		/// <summary>
		/// Get a Form that represent of app's widget
		/// </summary>
		public Form Widget
		{
			get
			{
				// This plug-in provides no widget. The widget methods below do nothing to match.
				return null;
			}
		}
		#endregion

		#region Implementation of IPlugIn.AppPage
		/// <summary>
		/// Get a UserControl that represent of app's page
		/// </summary>
		public UserControl AppPage
		{
			get
			{
                // The view is created lazily and created again after it has been disposed.
                if( mainView == null )
                {
                    this.mainView = new View.MainView( mainViewPresenter );
                    this.mainView.Disposed += mainView_Disposed;
                }

                return this.mainView;
			}
		}

        /// <summary>
        /// Clearing the field here lets the next AppPage access build a fresh view instead of
        /// returning a disposed one.
        /// </summary>
        void mainView_Disposed( object sender, EventArgs e )
        {
            this.mainView = null;
        }
		#endregion

		#region Implementation of IPlugIn.AppFuncBtns
		/// <summary>
		/// Get a ArrayList that represent of app's functional button list
		/// </summary>
		public ArrayList AppFuncBtns
		{
			get
			{
				return this.mainViewPresenter.AppFuncBtns;
			}
		}
		

		#endregion

		#endregion // Privative properties

		#region Privative methods

		#region Implementation of IPlugIn.Ready
		/// <summary>
		/// The plug-in can be launched as soon as it is constructed.
		/// </summary>
		public bool Ready
		{
			get
			{
				return true;
			}
		}
		#endregion

		#region Implementation of IPlugIn.BarCloseHandler
		/// <summary>
		/// App's BarCloseHandler: eSettings does not ask for NeedCloseHandler.
		/// </summary>
		public void BarCloseHandler(object sender, EventArgs args)
		{
			// Nothing!
		}
		#endregion

		#region Implementation of IPlugIn.ShowWidget
		/// <summary>
		/// App's ShowWidget
		/// </summary>
		public void ShowWidget()
		{
			// Nothing!
		}
		#endregion

		#region Implementation of IPlugIn.CloseWidget

		/// <summary>
		/// App'sCloseWidget
		/// </summary>
		public void CloseWidget()
		{
			// Nothing!
		}
		#endregion

		#region Implementation of IPlugIn.HideWidget

		/// <summary>
		/// App'sHideWidget
		/// </summary>
		public void HideWidget()
		{
			// Nothing!
		}
			
		#endregion

		#region Implementation of IPlugIn.ShowPage

		/// <summary>
		/// App's ShowPage
		/// </summary>
		public void ShowPage()
		{
			 // Going through AppPage creates the view on first use, so ShowPage never acts on a
			 // null control.
			 AppPage.Show();
		}
		

		#endregion

		#region Implementation of IPlugIn.HidePage

		/// <summary>
		/// App's HidePage
		/// </summary>
		public void HidePage()
		{
			AppPage.Hide();
		}
			

		#endregion

		#region Implementation of IPlugIn.ClosePage

		/// <summary>
		/// App's ClosePage
		/// </summary>
		public void ClosePage()
		{
			// Nothing!
		}
		#endregion

		#region Implementation of IPlugIn.LaunchHelp
		/// <summary>
		/// App's LaunchHelp
		/// </summary>
		public void LaunchHelp()
		{
			Empowering.Shared.Common.LaunchHelp("eSettings", "eSettings", "Alririo eSettings Management");
		}

		#endregion

		#region Implementation of IPlugIn.OnUpdateApp
		/// <summary>
		/// App's OnUpdateApp
		/// </summary>
		public event Framework.IPluginDelegates.UpdateHandler OnUpdateApp
		{
			// Synchronized accessors lock on this instance, so concurrent subscriptions cannot
			// lose a handler.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				this.update += value;
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				this.update -= value;
			}
		}
		#endregion

		public void createCursor()
		{
			string imageFolderPath = null;

            // GET AET FW dir
            //
            RegistryKey rkSubKey = Registry.LocalMachine.OpenSubKey( baseFolderPath, false );

            // Lookup order is the BaseFolder registry value first, then a path relative to the
            // current directory, then Cursors.Hand.
            if( rkSubKey != null )
            {
                object oResult = rkSubKey.GetValue( "BaseFolder" );

                // A missing BaseFolder value leaves the path null, which triggers the relative
                // fallback below.
                if( oResult != null )
                    imageFolderPath = String.Format( @"{0}\{1}\{2}", oResult.ToString(), appFolder, cursorFile );
            }

            // The relative path is resolved against the process's current directory, which the
            // constructor logs.
            if( imageFolderPath == null || !File.Exists( imageFolderPath ) )
                // Use current folder path
                imageFolderPath = String.Format( @"{0}\{1}", appFolder, cursorFile );

			if(File.Exists( imageFolderPath ))
			{
				// LoadCursorFromFile returns IntPtr.Zero on failure. The file check above covers
				// only whether the file exists.
				IntPtr cul = LoadCursorFromFile(imageFolderPath);

				appDNDCursor  = new Cursor(cul);
			}
			else
            {
                appDNDCursor = Cursors.Hand; // default cursor
            }
		}

		#endregion // Privative methods
		#endregion // Implementation of IPlugIn
	}
}
