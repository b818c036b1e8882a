/*
 * Shows a borderless launch bar as a layered window: every visual change is composed into one
 * 32-bit ARGB bitmap from the current background and the child controls, then pushed with
 * UpdateLayeredWindow, since such a window shows nothing that normal painting produces. The
 * constructor reads registry and config settings, picks the background by plugin count and mode,
 * builds the logo, minimize and search controls, and restores the saved position. PreAddAppIcon
 * and AddApps create and fill the plugin buttons. Shrink starts a timer-driven crop animation that
 * holds shrinkLock until it ends, with paintLock around each draw. Clicks and private window
 * messages go to the presenter.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using System.Threading;

using Alririo.Empowering.Framework.PasswordSetting;
using Alririo.Empowering.Framework.Presenter;
using Alririo.Empowering.Framework.Shared;
using Alririo.Empowering.Shared.UI;
using Alririo.Empowering.Windows.Forms;
using Alririo.Empowering.Framework.AlphaBlendedLaunchBarView.Resources;

using Microsoft.Win32;

using System.Configuration;

using log4net;
using log4net.Config;
using System.Resources;
using System.Reflection;
using Alririo.Empowering.Framework.Host;
using Alririo.Empowering.DrawingTools;
using Common = Alririo.Empowering.Framework.Shared.Common;
using PictureBox = System.Windows.Forms.PictureBox;

namespace Alririo.Empowering.Framework.AlphaBlendedLaunchBarView
{
    /// <summary>
    /// Serves as the presenter's ILaunchBarView, which the presenter calls both for state changes
    /// and to create its dialogs; several members are reached only through the explicit interface
    /// implementations at the end of the class.
    /// </summary>
    public class LaunchBarViewEx : Form, IAlririoTransParent, Alririo.Empowering.Framework.Presenter.ILaunchBarView
    {
        // Window messages
        private const uint GW_OWNER = 4;
        private const int WM_SYSCOMMAND = 274;
        private const int WM_POWERBROADCAST = 536;
        private const int WM_USER = 1024;
        private const int WM_CLOSE = 16;
        private const int WM_QUERYENDSESSION = 17;
        private const int WM_ENDSESSION = 22;
        /// <summary>
        /// Private messages handled in WndProc. They lie above WM_USER, the start of the range a
        /// window may define for itself. A sender must pass the plugin id in WParam for
        /// WM_ETFLAUNCH and WM_ETFCLOSE, and the key code for WM_VKEKEY.
        /// </summary>
        private const int WM_ETFLAUNCH = 2307;
        private const int WM_ETFCLOSE = 2308;
        private const int WM_ETFSWITCHSTATE = 2309;
        private const int WM_VKEKEY = 2310;
        private const int WM_THREADFINISH = 2311;
        /// <summary>
        /// WParam value of WM_POWERBROADCAST whose LParam carries a POWERBROADCAST_SETTING; it is
        /// used for the monitor power notification registered in the constructor.
        /// </summary>
        private const int PBT_POWERSETTINGCHANGE = 32787;
        private const int WM_CTLCOLORBTN = 309;
        private const int WM_NCPAINT = 133;
        private const int WM_PRINTCLIENT = 792;
        private const int WM_PARENTNOTIFY = 528;
        private const int WM_DISPLAYCHANGE = 126;
        /// <summary>
        /// Sent to the top-level owner window in Load and in Closed, to set its large icon and then
        /// clear it again.
        /// </summary>
        private const int WM_SETICON = 128;
        private const int ICON_BIG = 1;

        private System.ComponentModel.IContainer components;

        // Others
        private IFrameworkPresenter presenter;
        private PasswordManager pwdManager;
        /// <summary>
        /// Holds the AmazingButton for each plugin in the order PreAddAppIcon created them, at most
        /// eight. The Tag of each button carries the plugin id that every lookup in this class
        /// matches on.
        /// </summary>
        private ArrayList plugins;
        /// <summary>
        /// Only chooses which background pair the constructor loads; the number of buttons actually
        /// created is the count of plugins.
        /// </summary>
        private int pluginCount;

        private Alririo.Empowering.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem tsmenuItemSetupWidget;
        private System.Windows.Forms.ToolStripMenuItem tsmenuItemSetupPassword;
        private System.Windows.Forms.ToolStripMenuItem tsmenuItemTutorial;
        private System.Windows.Forms.ToolStripMenuItem tsmenuItemOnlineSupport;
        private System.Windows.Forms.ToolStripMenuItem tsmenuItemAbout;
        private System.Windows.Forms.ToolStripMenuItem tsmenuItemHelp;
        private System.Windows.Forms.ToolStripMenuItem tsmenuItemExit;
        private System.Windows.Forms.ToolStripSeparator tsmenuItemSeparator1;
        private System.Windows.Forms.ToolStripSeparator tsmenuItemSeparator2;

        /// <summary>
        /// These fields are static, so every instance shares them. CountsShrink indexes the next
        /// child control to reveal during the expand animation, and ShrinkControlRestore marks
        /// whether the still background has already been restored. Both go back to 0 when an expand
        /// finishes.
        /// </summary>
        private static int CountsShrink = 0;
        private static int ShrinkControlRestore = 0;
        private static readonly ILog logger = LogManager.GetLogger("LaunchBarExLogger");

        /// <summary>
        /// Created on first use by the online support item and reused for later starts with new
        /// StartInfo values.
        /// </summary>
        private Process browserProcess;
        /// <summary>
        /// Filled by DetermineLaunchBarModeFromRegistry from the machine key, or from defaultURL
        /// when that value is missing or empty.
        /// </summary>
        private String alririoURL = String.Empty;
        private String defaultURL = "http://support.example/et2/support/et.asp";

        private Animation eLogoBtn;
        private ToolTip eLogoTip;
        /// <summary>
        /// animationEnabled is the setting read at start-up. tmpDisableAnimation is set while on
        /// battery or while the monitor is off. The logo runs only when the first is true and the
        /// second is false.
        /// </summary>
        private bool animationEnabled = true;
        private bool tmpDisableAnimation;
        /// <summary>
        /// These defaults stay in place when the registry has no DelayPerFrame or DelayPerLoop
        /// value, or holds zero; PostInit passes them to the logo animation.
        /// </summary>
        private int animationDelayPerFrame = 50;
        private int animationDelayPerLoop = 10000;

        private ImageButton minimumBtn;
        private ToolTip minimumTip;

        private AlririoGoogleBar googleFrm;
        private PictureBox SearchBar;

        /// <summary>
        /// Drives both the shrink and the expand animation, one step per tick. Shrink enables it,
        /// and ShrinkTimer_Tick disables it when the step sequence ends.
        /// </summary>
        private System.Windows.Forms.Timer ShrinkTimer;
        /// <summary>
        /// shrink_speed is the timer interval in milliseconds. shrink_size and expand_size are the
        /// pixels cropped or restored per tick. launchbar_animation_cuttingposX is the width of the
        /// left strip, which the animation treats separately from the rest of the background.
        /// </summary>
        private readonly int shrink_speed = 3;
        private readonly int shrink_size = 40;
        private readonly int expand_size = 30;
        private readonly int launchbar_animation_cuttingposX = 60;

        /// <summary>
        /// Shrink sets up these destination and source rectangles and the animation steps move
        /// them. The left strip is copied 1:1, while the right part is drawn from rectRightSrc into
        /// rectRightDest.
        /// </summary>
        private Rectangle rectLeftDest = Rectangle.Empty;
        private Rectangle rectRightDest = Rectangle.Empty;
        private Rectangle rectRightSrc = Rectangle.Empty;

        /// <summary>
        /// paintLock serializes the methods that draw into or replace mapWindow. shrinkLock is held
        /// from Shrink until ShrinkTimer_Tick ends the animation. A Mutex can be re-entered by the
        /// thread that owns it, so nested waits on the same thread do not block.
        /// </summary>
        private Mutex paintLock = new Mutex();
        private Mutex shrinkLock = new Mutex();

        /// <summary>
        /// The constructor loads one pair for the plugin count and mode: BKImageShrink is the
        /// background while the bar animates, and BKImageStill is the full bar.
        /// </summary>
        private Bitmap BKImageShrink;
        private Bitmap BKImageStill;

        private Bitmap mapWindow = null;  // the bitmap holding current layerd window's image
        /// <summary>
        /// The background currently drawn under the controls: BKImageStill at rest, BKImageShrink
        /// during the animation, and the ETShrink resource once the bar is shrunk.
        /// </summary>
        private Bitmap mapBKImage;

        /// <summary>
        /// True from Shrink until the animation finishes; others read it through the Shrinking
        /// property.
        /// </summary>
        public bool shrinking;

        /// <summary>
        /// Set by a left press on a plugin button and cleared when that button's click launches the
        /// tool, so a click launches only after a left press.
        /// </summary>
        private bool leftMouseDown;
        private bool LaunchBarClose = false;
        private bool transparent = false;
        private string transparentBar = "Enabled";
        private string googleBar = "Disabled";

        /// <summary>
        /// Track a click or drag on the logo. doDrag is set while the left button is down, noMove
        /// stays true until the first counted move, and previousLocation is the last screen point
        /// used for the drag threshold.
        /// </summary>
        private bool doDrag = false;
        private bool noMove = true;
        private Point previousLocation = Point.Empty;

        private readonly String ETFREGKEY = @"Software\Alririo\Empowering Technology 2.5\Framework";

        // Determine the launch bar type which is valid if Google Bar extension module is installed.
        // The value is read from the registry, otherwise from the application settings.
        private LaunchBarMode launchBarMode = LaunchBarMode.Normal;

        /// <summary>
        /// This function is perform to deal with google desktop exists or not.
        /// </summary>
        private enum LaunchBarMode
        {
            Normal = 0,
            GoogleBarEnabled = 1
        }

        // Launch bar mode
        private enum ETFMode
        {
            /// <summary>
            /// curMode holds one of these values as an int. ShrinkTimer_Tick switches it to Shrink
            /// when a shrink ends and back to Normal when an expand ends.
            /// </summary>
            Shrink,
            Normal,
            Expose
        }

        // The default mode is Normal mode
        private int curMode = (int)ETFMode.Normal;

        private System.Windows.Forms.Timer initTimer;
        /// <summary>
        /// Passed by ref to RegisterPowerSettingNotification and compared with the PowerSetting of
        /// incoming WM_POWERBROADCAST data, so monitor on/off notifications reach WndProc.
        /// </summary>
        private Guid GUID_MONITOR_POWER_ON = new Guid(0x02731015, 0x4510, 0x4526, 0x99, 0xE6, 0xE5, 0xA1, 0x7E, 0xBD, 0x1A, 0xEA);
        /// <summary>
        /// Registration handle kept so that Dispose can unregister it; nothing is unregistered
        /// while it is zero.
        /// </summary>
        private IntPtr screenMonitorHandle = IntPtr.Zero;
        private ResourceManager res;
        /// <summary>
        /// Bound to AddApps in the constructor so that presenter_OnAddApps can Invoke it on the
        /// form's thread.
        /// </summary>
        public AddAppsDelegate AddAppsHandler;
        /// <summary>
        /// Set by GetSystemPowerStatus from the AC line status.
        /// </summary>
        private bool isPowerOffline;

        // provide transparent or not
        public bool TransparentBar
        {
            get { return transparent; }
        }

        /// <summary>
        /// The layered style added at creation means Windows shows only what ApplyMap pushes with
        /// UpdateLayeredWindow. That is why every visual change in this class goes through one of
        /// the OnPaint methods.
        /// </summary>
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                cp.ExStyle |= 0x80000;  // Turn on WS_EX_LAYERED for this form
                return cp;
            }
        }

        #region <<Launch bar layout>>
        // Determine the appicons' start coordinate.
        private readonly int appIconInitialX = 65;
        private readonly int appIconInitialY = 25;
        // The padding distance between appions.
        private readonly int appIconXOffset = 39;

        /// <summary>
        /// Used by Drag to free the mouse before handing it to the system move loop.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern int ReleaseCapture(IntPtr hwnd);

        /// <summary>
        /// Key code compared with the WParam of WM_VKEKEY; only this code switches the view state.
        /// </summary>
        private const int ACEREKEY = 0x00030FB6;
        [DllImport("kernel32.dll")]
        private static extern short GetSystemDefaultLangID();

        /// <summary>
        /// Used with GW_OWNER by GetTopLevelOwner to walk up the owner chain.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern IntPtr GetWindow(IntPtr hwnd, uint uCmd);

        [DllImport("user32.dll", EntryPoint = "LoadCursorFromFileW", CharSet = CharSet.Unicode)]
        private static extern IntPtr LoadCursorFromFile(string str);

        /// <summary>
        /// mouseDownLocation holds the press point on a plugin button, in that button's
        /// coordinates, for the drag test in pluginIcon_MouseMove.
        /// </summary>
        private Point mouseDownLocation = Point.Empty;
        private Point eLogoMouseDownLocation = Point.Empty;
        #endregion

        /// <summary>
        /// Order matters here. res must exist before InitializeComponent reads the menu texts. The
        /// registry read must come before the background choice and before PostInit uses the
        /// animation settings. Size is set from the chosen background only after
        /// InitializeComponent has applied its own ClientSize.
        /// </summary>
        public LaunchBarViewEx(
            int pCount,
            IFrameworkPresenter p,
            bool transparent)
        {

            // Loads the logging configuration from ETFConfig.xml, a relative path resolved against
            // the current working directory, before anything logs.
            log4net.Config.XmlConfigurator.Configure(new System.IO.FileInfo("ETFConfig.xml"));

            this.presenter = p;
            this.transparent = transparent;

            pwdManager = new PasswordManager();

            AddAppsHandler = new AddAppsDelegate(AddApps);
            // presenter_OnAddApps checks InvokeRequired, so the presenter may raise this event
            // from any thread.
            presenter.OnAddApps += new AddAppsDelegates.AddAppsHandler(presenter_OnAddApps);
            this.res = new ResourceManager("Alririo.Empowering.Framework.AlphaBlendedLaunchBarView.Resources.locales.strings", Assembly.GetExecutingAssembly());
            // This also fills alririoURL and the animation settings.
            this.launchBarMode = DetermineLaunchBarModeFromRegistry();

            // META DATA READ
            pluginCount = pCount;
            plugins = new ArrayList();

            // Picks the background pair by plugin count: 3 or fewer use the 3 images, 8 or more
            // use the 8 images, and 4 to 7 use their own. In the GoogleBarEnabled mode one pair is
            // used whatever the appearance; otherwise the consumer model gets its own pair.
            // Example: 5 plugins, Normal mode and a non-consumer model give BGImageNoGoogleShrink5
            // and BGImageNoGoogle5.
            if (pluginCount <= 3)
            {
                switch (launchBarMode)
                {
                    case LaunchBarMode.Normal:
                        if(Common.AppearanceChange!= Common.ModelEnum.ConsumerModel)
                        {
                            BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleShrink3);
                            BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogle3);
                        }
                        else
                        {
                            BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumerShrink3);
                            BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumer3);
                        }
                        break;
                    case LaunchBarMode.GoogleBarEnabled:
                        BKImageShrink = new Bitmap(LaunchBarResources.BKImageShrink3);
                        BKImageStill = new Bitmap(LaunchBarResources.BGImage3AP);
                        break;
                    default:
                        if (Common.AppearanceChange != Common.ModelEnum.ConsumerModel)
                        {
                            BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleShrink3);
                            BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogle3);
                        }
                        else
                        {
                            BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumerShrink3);
                            BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumer3);
                        }
                        break;
                }
            }
            else if (pluginCount >= 8)
            {
                switch (launchBarMode)
                {
                    case LaunchBarMode.Normal:
                        if (Common.AppearanceChange != Common.ModelEnum.ConsumerModel)
                        {
                            BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleShrink8);
                            BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogle8);
                        }
                        else
                        {
                            BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumerShrink8);
                            BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumer8);
                        }
                        break;
                    case LaunchBarMode.GoogleBarEnabled:
                        BKImageShrink = new Bitmap(LaunchBarResources.BKImageShrink8);
                        BKImageStill = new Bitmap(LaunchBarResources.BGImage8AP);
                        break;// default is normal
                    default:
                        if (Common.AppearanceChange != Common.ModelEnum.ConsumerModel)
                        {
                            BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleShrink8);
                            BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogle8);
                        }
                        else
                        {
                            BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumerShrink8);
                            BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumer8);
                        }
                        break;
                }
            }
            else
            {
                switch (pluginCount)
                {
                    case 4:
                        switch (launchBarMode)
                        {
                            case LaunchBarMode.Normal:
                                if (Common.AppearanceChange != Common.ModelEnum.ConsumerModel)
                                {
                                    BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleShrink4);
                                    BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogle4);
                                }
                                else
                                {
                                    BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumerShrink4);
                                    BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumer4);
                                }
                                break;
                            case LaunchBarMode.GoogleBarEnabled:
                                BKImageShrink = new Bitmap(LaunchBarResources.BKImageShrink4);
                                BKImageStill = new Bitmap(LaunchBarResources.BGImage4AP);
                                break;// default is normal
                            default:
                                if (Common.AppearanceChange != Common.ModelEnum.ConsumerModel)
                                {
                                    BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleShrink4);
                                    BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogle4);
                                }
                                else
                                {
                                    BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumerShrink4);
                                    BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumer4);
                                }
                                break;
                        }
                        break;
                    case 5:
                        switch (launchBarMode)
                        {
                            case LaunchBarMode.Normal:
                                if (Common.AppearanceChange != Common.ModelEnum.ConsumerModel)
                                {
                                    BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleShrink5);
                                    BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogle5);
                                }
                                else
                                {
                                    BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumerShrink5);
                                    BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumer5);
                                }
                                break;
                            case LaunchBarMode.GoogleBarEnabled:
                                BKImageShrink = new Bitmap(LaunchBarResources.BKImageShrink5);
                                BKImageStill = new Bitmap(LaunchBarResources.BGImage5AP);
                                break;// default is normal
                            default:
                                if (Common.AppearanceChange != Common.ModelEnum.ConsumerModel)
                                {
                                    BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleShrink5);
                                    BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogle5);
                                }
                                else
                                {
                                    BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumerShrink5);
                                    BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumer5);
                                }
                                break;
                        }
                        break;
                    case 6:
                        switch (launchBarMode)
                        {
                            case LaunchBarMode.Normal:
                                if (Common.AppearanceChange != Common.ModelEnum.ConsumerModel)
                                {
                                    BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleShrink6);
                                    BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogle6);
                                }
                                else
                                {
                                    BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumerShrink6);
                                    BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumer6);
                                }
                                break;
                            case LaunchBarMode.GoogleBarEnabled:
                                BKImageShrink = new Bitmap(LaunchBarResources.BKImageShrink6);
                                BKImageStill = new Bitmap(LaunchBarResources.BGImage6AP);
                                break;// default is normal
                            default:
                                if (Common.AppearanceChange != Common.ModelEnum.ConsumerModel)
                                {
                                    BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleShrink6);
                                    BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogle6);
                                }
                                else
                                {
                                    BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumerShrink6);
                                    BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumer6);
                                }
                                break;
                        }
                        break;
                    case 7:
                        switch (launchBarMode)
                        {
                            case LaunchBarMode.Normal:
                                if (Common.AppearanceChange != Common.ModelEnum.ConsumerModel)
                                {
                                    BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleShrink7);
                                    BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogle7);
                                }
                                else
                                {
                                    BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumerShrink7);
                                    BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumer7);
                                }
                                break;
                            case LaunchBarMode.GoogleBarEnabled:
                                BKImageShrink = new Bitmap(LaunchBarResources.BKImageShrink7);
                                BKImageStill = new Bitmap(LaunchBarResources.BGImage7AP);
                                break;// default is normal
                            default:
                                if (Common.AppearanceChange != Common.ModelEnum.ConsumerModel)
                                {
                                    BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleShrink7);
                                    BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogle7);
                                }
                                else
                                {
                                    BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumerShrink7);
                                    BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumer7);
                                }
                                break;
                        }
                        break;
                    default:
                        switch (launchBarMode)
                        {
                            case LaunchBarMode.Normal:
                                if (Common.AppearanceChange != Common.ModelEnum.ConsumerModel)
                                {
                                    BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleShrink8);
                                    BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogle8);
                                }
                                else
                                {
                                    BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumerShrink8);
                                    BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumer8);
                                }
                                break;
                            case LaunchBarMode.GoogleBarEnabled:
                                BKImageShrink = new Bitmap(LaunchBarResources.BKImageShrink8);
                                BKImageStill = new Bitmap(LaunchBarResources.BGImage8AP);
                                break;// default is normal
                            default:
                                if (Common.AppearanceChange != Common.ModelEnum.ConsumerModel)
                                {
                                    BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleShrink8);
                                    BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogle8);
                                }
                                else
                                {
                                    BKImageShrink = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumerShrink8);
                                    BKImageStill = new Bitmap(LaunchBarResources.BGImageNoGoogleConsumer8);
                                }
                                break;
                        }
                        break;
                }
            }
            // The bar starts in its full state, so the still image is both the background drawn
            // first and the source of the window size set below.
            mapBKImage = BKImageStill;

            InitializeComponent();

            // add alririo widget object initial position x
            rectLeftDest.X = 0;
            rectLeftDest.Y = 0;
            rectLeftDest.Width = 0;
            rectLeftDest.Height = 0;

            rectRightDest.X = 0;
            rectRightDest.Y = 0;
            rectRightDest.Width = 0;
            rectRightDest.Height = 0;

            rectRightSrc.X = 0;
            rectRightSrc.Y = 0;
            rectRightSrc.Width = 0;
            rectRightSrc.Height = 0;
            // Add e Logo
            this.eLogoBtn = new Alririo.Empowering.Windows.Forms.Animation();
            this.SuspendLayout();
            this.eLogoBtn.SuspendLayout();
            this.eLogoBtn.BackColor = Color.Transparent;
            this.eLogoBtn.IsPaused = false;      // 动画是否暂停
            this.eLogoBtn.Location = new Point(4, 17);

            this.eLogoBtn.Loop = 0;              // 循环次数（0表示无限循环）
            this.eLogoBtn.Name = "eLogoBtn";
            this.eLogoBtn.Size = new System.Drawing.Size(40, 40);
            this.eLogoBtn.TabIndex = 0;
            this.eLogoBtn.TabStop = false;
            this.eLogoBtn.HoverImage = LaunchBarResources.eLogoHoverPicH;   //鼠标未按下前的动画效果
            this.eLogoBtn.PressedImage = LaunchBarResources.eLogoHoverPicP; //鼠标按下以后的动画效果
            this.eLogoBtn.MouseDown += new MouseEventHandler(this.eLogoBtn_MouseDown);
            this.eLogoBtn.MouseUp += new MouseEventHandler(this.eLogoBtn_MouseUp);
            this.eLogoBtn.MouseMove += new MouseEventHandler(this.eLogoBtn_MouseMove);
            //添加动画效果
            this.eLogoBtn.AddImage(LaunchBarResources.eLogoAn1);
            if (this.eLogoBtn != null)
            {
                ((IAlririoControl)this.eLogoBtn).SetTransparentComponent(true);
            }
            // Set tooltip
            eLogoTip = new ToolTip();
            eLogoTip.AutoPopDelay = 3000;
            eLogoTip.InitialDelay = 500;
            eLogoTip.ReshowDelay = 500;
            eLogoTip.ShowAlways = true;
            eLogoTip.SetToolTip(this.eLogoBtn, res.GetString("ENTERMASK"));

            // Add minimum button
            minimumBtn = new ImageButton();
            minimumBtn.SuspendLayout();
            minimumBtn.BackColor = Color.Transparent;
            minimumBtn.Size = new Size(15, 15);
            minimumBtn.TabStop = false;
            minimumBtn.NormalImage = LaunchBarResources.minimum_N;
            minimumBtn.HoveredImage = LaunchBarResources.minimum_H;
            minimumBtn.PressedImage = LaunchBarResources.minimum_P;
            minimumBtn.DisabledImage = LaunchBarResources.minimum_D;
            minimumBtn.Strechable = false;

            if (minimumBtn != null)
            {
                ((IAlririoControl)minimumBtn).SetTransparentComponent(true);
            }
            minimumBtn.Click += new EventHandler(this.minimumBtn_Click);
            minimumBtn.MouseEnter += new EventHandler(this.minimumBtn_MouseEnter);
            minimumBtn.MouseLeave += new EventHandler(this.minimumBtn_MouseLeave);
            minimumTip = new ToolTip();
            minimumTip.AutoPopDelay = 5000;
            minimumTip.InitialDelay = 500;
            minimumTip.ReshowDelay = 500;
            minimumTip.ShowAlways = true;
            minimumTip.SetToolTip(this.minimumBtn, res.GetString("MINIMIZE"));

            // The minimize button is placed from the right edge of the background: 45 pixels in
            // from that edge normally, 48 in the GoogleBarEnabled mode. Example: a 450-pixel
            // background puts it at x 405, or at x 402 with the search bar.
            switch (launchBarMode)
            {
                case LaunchBarMode.Normal:
                    minimumBtn.Location = new Point(mapBKImage.Width - 45, 30);
                    break;
                case LaunchBarMode.GoogleBarEnabled:
                    minimumBtn.Location = new Point(mapBKImage.Width - 48, 30);
                    // Google Bar Button
                    this.SearchBar = new PictureBox();
                    this.SearchBar.TabStop = false;
                    this.SearchBar.Image = LaunchBarResources.SearchBarNonTransparent;
                    SearchBar.Region = BitmapToRegion.ConvertWithFullTransparent(
                        (Bitmap)this.SearchBar.Image,
                        BitmapToRegion.TransparencyMode.ColorKeyTransparent);
                    this.SearchBar.Size = new System.Drawing.Size(95, 20);
                    this.SearchBar.Location = new Point(minimumBtn.Location.X - this.SearchBar.Size.Width - 7, appIconInitialY + 2);
                    this.SearchBar.Click += new EventHandler(SearchBar_Click);
                    this.Controls.Add(this.SearchBar);

                    // Google search text field
                    googleFrm = new AlririoGoogleBar();
                    googleFrm.Initialize(this, new Point(SearchBar.Location.X + 9 + 18, SearchBar.Location.Y + 4));
                    this.googleFrm.textField.Click += new EventHandler(textField_Click);
                    break;
                default:
                    minimumBtn.Location = new Point(mapBKImage.Width - 45, 30);
                    break;
            }

            // Set window size
            this.Size = new Size(mapBKImage.Width, mapBKImage.Height);

            // LocationChanged is hooked before DoRegistryStuff restores the saved position, so a
            // stored position outside the primary screen is pulled back in.
            this.Load += new EventHandler(LaunchBarView_Load);
            this.VisibleChanged += new EventHandler(LaunchBar_VisibleChanged);
            this.Closing += new CancelEventHandler(LaunchBarView_Closing);
            this.LocationChanged += new EventHandler(LaunchBarViewEx_LocationChanged);

            // The search bar, when present, enters Controls before these two, and plugin buttons
            // come later. The expand animation reveals controls in this Controls order.
            this.Controls.Add(this.eLogoBtn);
            this.Controls.Add(this.minimumBtn);
            
            this.eLogoBtn.ResumeLayout();
            this.minimumBtn.ResumeLayout();
            this.ResumeLayout();
            // Power events decide whether the logo animates: AC line changes arrive through
            // PowerModeChanged, and monitor on/off through the power-setting registration. That
            // registration reads this.Handle, which forces the window handle to be created here.
            Microsoft.Win32.SystemEvents.PowerModeChanged += new Microsoft.Win32.PowerModeChangedEventHandler(SystemEvents_PowerModeChanged);
            screenMonitorHandle = Alririo.Empowering.Framework.Shared.Win32.RegisterPowerSettingNotification(this.Handle, ref GUID_MONITOR_POWER_ON, 0);
            // read the bar position
            DoRegistryStuff(0, "Default");
        }

        /// <summary>
        /// 初始化Launchbar中组件
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip = new Alririo.Empowering.Windows.Forms.ContextMenuStrip();

            this.tsmenuItemSetupWidget = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenuItemSetupPassword = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenuItemSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmenuItemTutorial = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenuItemOnlineSupport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenuItemAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenuItemHelp = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmenuItemSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.tsmenuItemExit = new System.Windows.Forms.ToolStripMenuItem();

            this.ShrinkTimer = new System.Windows.Forms.Timer();


            this.SuspendLayout();
            this.contextMenuStrip.Items.AddRange(
                new System.Windows.Forms.ToolStripItem[] 
                {
                    this.tsmenuItemSetupWidget,
                    this.tsmenuItemSetupPassword,
                    this.tsmenuItemSeparator1,
                    this.tsmenuItemTutorial,
                    this.tsmenuItemOnlineSupport,
                    this.tsmenuItemAbout,
                    this.tsmenuItemHelp,
                    this.tsmenuItemSeparator2,
                    this.tsmenuItemExit
                });

            //
            //tsmenuItemSetupWidget
            //

            this.tsmenuItemSetupWidget.Text = res.GetString("SETUP");
            this.tsmenuItemSetupWidget.Click += new EventHandler(this.menuItemSetupWidget_Click);

            //
            //tsmenuItemSetupPassword
            //

            this.tsmenuItemSetupPassword.Text = res.GetString("PASSWORD");
            this.tsmenuItemSetupPassword.Click += new EventHandler(this.menuItemPassword_Click);

            this.tsmenuItemSeparator1.Text = "-";

            //
            //tsmenuItemTutorial
            //
            this.tsmenuItemTutorial.Text = res.GetString("TUTORIAL");
            this.tsmenuItemTutorial.Click += new EventHandler(this.menuItemTutorial_Click);

            //
            //tsmenuItemOnlineSupport
            //

            this.tsmenuItemOnlineSupport.Text = res.GetString("ONLINEUPDATE");
            this.tsmenuItemOnlineSupport.Click += new EventHandler(this.menuItemOnlineSupport_Click);

            //
            //tsmenuItemAbout
            //

            this.tsmenuItemAbout.Text = res.GetString("ABOUT");
            this.tsmenuItemAbout.Click += new EventHandler(this.menuItemAbout_Click);

            //
            //tsmenuItemHelp
            //

            this.tsmenuItemHelp.Text = res.GetString("HELP");
            this.tsmenuItemHelp.Click += new EventHandler(this.menuItemHelp_Click);

            this.tsmenuItemSeparator2.Text = "-";

            //
            // tsmenuItemExit
            //

            this.tsmenuItemExit.Text = res.GetString("EXIT");
            this.tsmenuItemExit.Click += new EventHandler(this.menuItemExit_Click);

            //
            // ShrinkTimer
            //
            this.ShrinkTimer.Enabled = false;
            this.ShrinkTimer.Interval = this.shrink_speed;
            this.ShrinkTimer.Tick += new EventHandler(this.ShrinkTimer_Tick);

            this.AllowDrop = true;
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = false;
            this.ShowInTaskbar = false;
            this.BackColor = System.Drawing.SystemColors.ControlText;
            this.ClientSize = new Size(450, 55);
            
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Alririo Empowering Technology";
            this.Text = "Alririo Empowering Technology";
            this.Icon = LaunchBarResources.ET2Logo;
            this.StartPosition = FormStartPosition.Manual;

            // Set the pluginbar moving
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(LaunchBar_MouseDown);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(LaunchBarView_MouseUp);
            this.Closed += new System.EventHandler(LaunchBarView_Closed);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// This function is perform to determine launch bar mode.
        /// </summary>
        private LaunchBarMode DetermineLaunchBarModeFromRegistry()
        {
            // Besides returning the bar mode, this sets alririoURL and the animation fields, so it
            // must run before anything uses them. The config file decides the mode when the
            // machine key is missing, when it has no LaunchBarMode value, or when any read throws.
            // With no machine key, alririoURL stays empty.
            try
            {
                // The machine key supplies URL, the delays and LaunchBarMode. The current-user key
                // is read only for Animation once setup is complete. The setup state key decides
                // which of the two Animation sources applies.
                RegistryKey myKeyLM = Registry.LocalMachine.OpenSubKey(this.ETFREGKEY, false);
                RegistryKey myKeyCU = Registry.CurrentUser.OpenSubKey(this.ETFREGKEY, false);
                RegistryKey keyvsta = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Setup\\State");
                if (myKeyLM != null)
                {
                    object alririoUrl = myKeyLM.GetValue("URL", null);
                    // A missing or empty URL value falls back to defaultURL.
                    if (alririoUrl != null && !alririoUrl.ToString().Equals(String.Empty))
                    {
                        alririoURL = alririoUrl.ToString();
                    }
                    else
                    {
                        alririoURL = defaultURL;
                    }
                    // A missing setup state key counts as incomplete setup. If the key exists
                    // without ImageState, ToString on the null value throws, and the catch falls
                    // back to the config file.
                    string imgState = (keyvsta != null ? keyvsta.GetValue("ImageState").ToString() : "");
                    // Once setup has completed, the animation switch is read per user; before that
                    // it comes from the machine key. If setup is complete and there is no
                    // current-user key, the GetValue call throws, and the same catch applies.
                    // The machine's Animation value is the one WMIAlririoCheck writes under 2.0.
                    RegistryKey animationKeyLM = Registry.LocalMachine.OpenSubKey(@"Software\Alririo\Empowering Technology 2.0\Framework", false);
                    object animationMode = (imgState == "IMAGE_STATE_COMPLETE" ? myKeyCU.GetValue("Animation", null) : (animationKeyLM != null ? animationKeyLM.GetValue("Animation", null) : null));
                    if (keyvsta != null)
                    {
                        keyvsta.Close();
                    }
                    if (myKeyCU != null)
                    {
                        myKeyCU.Close();
                    }
                    // Enabled turns animation on and may override the two delays from the machine
                    // key. Disabled turns it off. Any other non-empty text turns it on with the
                    // default delays. A missing or empty value keeps the field's initial true.
                    if (animationMode != null && !animationMode.ToString().Equals(String.Empty))
                    {
                        switch (animationMode.ToString())
                        {
                            case "Enabled":
                                animationEnabled = true;
                                object delayPerFrame = myKeyLM.GetValue("DelayPerFrame", null);
                                // Zero or empty delays keep the defaults. Text that is not a
                                // number makes Convert throw, which lands in the catch and the
                                // config-file mode. Example: DelayPerFrame 80 replaces 50, while
                                // DelayPerFrame 0 keeps 50.
                                if (delayPerFrame != null && !delayPerFrame.ToString().Equals(String.Empty) && Convert.ToInt32(delayPerFrame) != 0)
                                {
                                    animationDelayPerFrame = Convert.ToInt32(delayPerFrame);
                                }
                                object delayPerLoop = myKeyLM.GetValue("DelayPerLoop");
                                if (delayPerLoop != null && !delayPerLoop.ToString().Equals(String.Empty) && Convert.ToInt32(delayPerLoop) != 0)
                                {
                                    animationDelayPerLoop = Convert.ToInt32(delayPerLoop);
                                }
                                break;
                            case "Disabled":
                                animationEnabled = false;
                                break;
                            default:
                                animationEnabled = true;
                                break;
                        }
                    }

                    // Value 1 selects GoogleBarEnabled and any other number selects Normal. Only a
                    // missing or empty value lets the config file decide.
                    object mode = myKeyLM.GetValue("LaunchBarMode", null);
                    if (mode != null && !mode.ToString().Equals(String.Empty))
                    {
                        switch (Convert.ToInt32(mode))
                        {
                            case 0:
                                return LaunchBarMode.Normal;
                            case 1:
                                return LaunchBarMode.GoogleBarEnabled;
                            default:
                                return LaunchBarMode.Normal;
                        }
                    }
                }
                return DetermineLaunchBarModeFromConfig();
            }
            catch (Exception exp)
            {
                logger.Info(String.Format("Exception Message {0}", exp.Message));
                return DetermineLaunchBarModeFromConfig();
            }

        }

        /// <summary>
        /// Reads the LaunchBarMode app setting. The match is exact and case-sensitive, and a
        /// missing setting or any other text gives Normal.
        /// </summary>
        private LaunchBarMode DetermineLaunchBarModeFromConfig()
        {
            string mode = ConfigurationManager.AppSettings["LaunchBarMode"];
            switch (mode)
            {
                case "Normal":
                    return LaunchBarMode.Normal;
                case "GoogleBarEnabled":
                    return LaunchBarMode.GoogleBarEnabled;
            }
            return LaunchBarMode.Normal;
        }

        /// <summary>
        /// mode 0 reads and mode 1 writes. value names the item: Default is the bar position in
        /// BarLocX and BarLocY, and Transparency is the transparentBar text. Any other combination
        /// does nothing, and errors are only logged.
        /// </summary>
        private void DoRegistryStuff(int mode, string value)
        {
            try
            {
                // Opened writable, and created when absent, because mode 1 writes to it.
                RegistryKey myKey = Registry.CurrentUser.OpenSubKey(ETFREGKEY, true);
                if (myKey == null)
                {
                    myKey = Registry.CurrentUser.CreateSubKey(ETFREGKEY);
                }

                int barLocationX = 300;
                int barLocationY = 10;

                object barUIStateRegValueX;

                switch (mode)
                {
                    //Set Bar UI Mode起始位置
                    case 0:
                        switch (value)
                        {
                            case "Default":
                                if (myKey == null)
                                {
                                    this.DetectStartupPosition();
                                }
                                else
                                {
                                    object barUIStateRegValueY;
                                    barUIStateRegValueX = myKey.GetValue("BarLocX", null);
                                    barUIStateRegValueY = myKey.GetValue("BarLocY", null);
                                    if (barUIStateRegValueX == null || barUIStateRegValueX.ToString() == string.Empty
                                        || barUIStateRegValueY == null || barUIStateRegValueY.ToString() == string.Empty)
                                    {
                                        this.DetectStartupPosition();
                                    }
                                    else
                                    {
                                        // The unboxing casts need DWORD values, which is what
                                        // SetValue stores for the ints written in mode 1. A value
                                        // of any other type throws, gets logged, and leaves the
                                        // location unchanged.
                                        barLocationX = (int)barUIStateRegValueX;
                                        barLocationY = (int)barUIStateRegValueY;

                                        // Setting DesktopLocation raises LocationChanged, which
                                        // clamps the bar into the primary screen.
                                        this.DesktopLocation = new Point(barLocationX, barLocationY);
                                    }
                                }
                                break;
                            case "Transparency":
                                if (myKey != null)
                                {
                                    barUIStateRegValueX = myKey.GetValue(value, null);
                                    if (barUIStateRegValueX != null && barUIStateRegValueX.ToString() != string.Empty)
                                    {
                                        transparentBar = barUIStateRegValueX.ToString();
                                    }
                                }
                                break;
                        }
                        break;
                    case 1:
                        if (myKey != null)
                        {
                            switch (value)
                            {
                                //Update Bar UI Mode末尾位置
                                case "Default":
                                    // Called while closing, so the next start reopens the bar at
                                    // the same spot.
                                    myKey.SetValue("BarLocX", this.DesktopLocation.X);
                                    myKey.SetValue("BarLocY", this.DesktopLocation.Y);
                                    break;
                                case "Transparency":
                                    myKey.SetValue(value, transparentBar);
                                    break;
                            }
                        }
                        break;
                }
            }
            catch (Exception exp)
            {
                logger.Info(String.Format("Exception Message {0}", exp.Message));
            }
        }

        /// <summary>
        /// Places the bar near the top right of the primary screen, leaving room for a 130-pixel
        /// side bar, the width of the BGImageNoGoogleShrink8NT resource and a 20-pixel margin.
        /// Example: a 1280-pixel screen and a 400-pixel image give x 1280 - 130 - 400 - 20 = 730,
        /// at y 25.
        /// </summary>
        private void DetectStartupPosition()
        {
            int x = Screen.PrimaryScreen.Bounds.Width;
            Location = new Point(x - sidebarwidth - LaunchBarResources.BGImageNoGoogleShrink8NT.Width - 20,25);
        }

        private const int sidebarwidth = 130;//side bar width is 130
        
        /// <summary>
        /// The power notification registered against this window's handle is unregistered whether
        /// or not disposing is true; the managed components are disposed only when it is true.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (this.screenMonitorHandle != IntPtr.Zero)
            {
                Win32.UnregisterPowerSettingNotification(this.screenMonitorHandle);
            }
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Trigger to shrink the launchbar.
        /// </summary>
        public void Shrink()
        {
            // Takes shrinkLock for the whole animation, and ShrinkTimer_Tick releases it when the
            // shrink or expand ends. A Mutex must be released by the thread that owns it, and the
            // Forms timer ticks on the form's thread, so Shrink has to run on that thread.
            shrinkLock.WaitOne();
        
            // Pauses the logo while the bar changes shape; each timer tick unpauses it again under
            // the same condition.
            if (this.animationEnabled && !this.tmpDisableAnimation)
            {
                this.eLogoBtn.IsPaused = true;
            }
            // Normal mode starts a shrink; Shrink mode starts an expand.
            switch (this.curMode)
            {
                case (int)ETFMode.Normal:
                    {
                        // The minimize button, the search controls and the plugin buttons are
                        // hidden first, so AnimationOnPaint, which skips hidden controls, draws
                        // little more than the logo over the cropped background.
                        minimumBtn.Hide();
                        if (launchBarMode == LaunchBarMode.GoogleBarEnabled)
                        {
                            googleFrm.Hide();
                            SearchBar.Hide();
                        }
                        foreach(AmazingButton item in plugins )
                        {
                                item.Hide();
                        }
                        // The shrink keeps the current mapWindow size and draws from the shrink
                        // background. The left strip of 60 pixels stays, and the rest is taken
                        // from x 60 onward and cut by 40 pixels per tick in Shrink_Animation.
                        // mapWindow must already exist, which the full OnPaint ensures once the
                        // bar has been shown.
                        this.mapBKImage = this.BKImageShrink;
                        this.rectLeftDest.X = 0;
                        this.rectLeftDest.Y = 0;
                        this.rectLeftDest.Width = this.launchbar_animation_cuttingposX;
                        this.rectLeftDest.Height = this.mapWindow.Height;
                        this.rectRightDest.X = this.launchbar_animation_cuttingposX;
                        this.rectRightDest.Y = 0;
                        this.rectRightDest.Width = this.mapWindow.Width - this.launchbar_animation_cuttingposX;
                        this.rectRightDest.Height = this.mapWindow.Height;
                        this.rectRightSrc.X = this.launchbar_animation_cuttingposX;
                        this.rectRightSrc.Y = 0;
                        this.rectRightSrc.Width = this.mapBKImage.Width - this.launchbar_animation_cuttingposX;
                        this.rectRightSrc.Height = this.mapBKImage.Height;
                        this.ShrinkTimer.Interval = this.shrink_speed;
                        break;
                    }
                case (int)ETFMode.Shrink:
                    {
                        // An expand starts from an empty picture. The window takes the shrink
                        // background's size, a new transparent mapWindow is created, and both
                        // rectangles start at zero width, with the right source at the image's
                        // right edge; Expand_Animation moves it left from there.
                        this.mapBKImage = this.BKImageShrink;
                        this.Size = new Size(this.mapBKImage.Width, this.mapBKImage.Height);
                        this.mapWindow = new Bitmap(this.Size.Width, this.Size.Height);
                        this.rectLeftDest.X = 0;
                        this.rectLeftDest.Y = 0;
                        this.rectLeftDest.Width = 0;
                        this.rectLeftDest.Height = this.mapWindow.Height;
                        this.rectRightDest.X = this.launchbar_animation_cuttingposX;
                        this.rectRightDest.Y = 0;
                        this.rectRightDest.Width = 0;
                        this.rectRightDest.Height = this.mapWindow.Height;
                        this.rectRightSrc.X = this.mapBKImage.Width;
                        this.rectRightSrc.Y = 0;
                        this.rectRightSrc.Width = 0;
                        this.rectRightSrc.Height = this.mapBKImage.Height;
                        this.ShrinkTimer.Interval = this.shrink_speed;
                        break;
                    }
            }
            this.shrinking = true;
            this.ShrinkTimer.Enabled = true;
        }

        private void ShrinkTimer_Tick(object sender, EventArgs e)
        {
            // Runs one animation step per tick, chosen by curMode. In Normal it keeps shrinking
            // until the left strip is under 10 pixels. In Shrink it keeps expanding until the
            // right source starts at 70 or less, then reveals the hidden controls one per tick.
            switch (this.curMode)
            {
                case (int)ETFMode.Normal:
                    {
                        // Example with a 300-pixel shrink background: over five ticks the right
                        // source width goes 240, 200, 160, 120, 80, 40. The left strip then goes
                        // 60, 20, -20, and the tick that sees -20 ends the shrink, eight ticks in
                        // all.
                        if (this.rectLeftDest.Width >= 10)
                        {
                            this.Shrink_Animation();
                        }
                        else
                        {
                            // Finishing swaps in the ETShrink image, resizes the window to it and
                            // repaints, and only then releases shrinkLock, so another thread
                            // waiting on the lock sees the final state.
                            this.curMode = (int)ETFMode.Shrink;
                            this.shrinking = false;
                            this.ShrinkTimer.Enabled = false;
                            this.mapBKImage = LaunchBarResources.ETShrink;
                            this.Size = new Size(this.mapBKImage.Width, this.mapBKImage.Height);
                            this.OnPaint();
                            this.shrinkLock.ReleaseMutex();
                            this.ShrinkElogoTooltip();
                        }
                        break;
                    }
                case (int)ETFMode.Shrink:
                    {
                        // Example with a 300-pixel shrink background: two ticks widen the left
                        // strip to 30 and then 60. The right source start then moves 270, 240 and
                        // on down to 90 and 60, never below 60. Once it is 70 or less, the
                        // controls are restored.
                        if (this.rectRightSrc.X > 70)
                        {
                            this.Expand_Animation();

                        }
                        else
                        {
                            //When launch bar collapse, ET tool buttons will shows on the wrong position 
                            //Reason: The problem was existed in Slide 1 during shrunk
                            //Descrition: When launch bar was shrunk, those plugin buttons began show depend on the index number increased from 1,2,3 
                            //so, the 1st plugin buttons already to be show on right index position, but the other plugin buttons are not...

                            if (ShrinkControlRestore == 0)
                            {
                                // The first restore tick switches back to the still background and
                                // repaints everything; each later tick shows one child control.
                                mapBKImage = BKImageStill;
                                ShrinkControlRestore = 1;
                                OnPaint();
                            }
                            else
                            {
                                // Controls are walked by index, in Controls order, one per tick.
                                // Only exact PictureBox, ImageButton and AmazingButton types are
                                // shown, compared by full runtime type name, so a subclass of
                                // these stays hidden. When the index reaches the control count the
                                // expand ends: the text field form is toggled in the
                                // GoogleBarEnabled mode, the counters reset, and shrinkLock is
                                // released.
                                Control.ControlCollection controls = this.Controls;
                                Control item = controls[CountsShrink++];
                                string name = item.GetType().ToString();
                                if ((name == "System.Windows.Forms.PictureBox") ||
                                    (name == "Alririo.Empowering.Windows.Forms.ImageButton") ||
                                    (name == "Alririo.Empowering.Windows.Forms.AmazingButton"))
                                {
                                    item.Show();
                                    //depend on the controls'count which has been create to determine when to display launchbar's button 
                                    if (CountsShrink >= controls.Count)
                                    {
                                        if (launchBarMode == LaunchBarMode.GoogleBarEnabled)
                                        {
                                            googleFrm.HideorShow();
                                        }
                                        {
                                            this.curMode = (int)ETFMode.Normal;
                                            this.shrinking = false;
                                            this.ShrinkTimer.Enabled = false;
                                            CountsShrink = 0;
                                            ShrinkControlRestore = 0;
                                            this.shrinkLock.ReleaseMutex();
                                            this.NormalElogoTooltip();
                                            
                                        }
                                    }
                                }
                                OnPaint();
                            }
                        }
                        break;
                    }
            }
            // Runs after every tick, so the logo pause set in Shrink lasts only until the first
            // tick whenever animation is allowed.
            if (this.animationEnabled && !this.tmpDisableAnimation)
            {
                this.eLogoBtn.IsPaused = false;
            }
        }

        private void Shrink_Animation()
        {
            // Clears mapWindow to transparent, then draws one shrink step. While the right source
            // is at least 60 wide, the left strip is copied unchanged and the right part loses 40
            // pixels, both from the left of its source and from its destination width. After that,
            // only the left strip narrows by 40. SourceCopy writes pixels together with their
            // alpha instead of blending them.
            this.paintLock.WaitOne();
            Graphics g = Graphics.FromImage(this.mapWindow);
            g.Clear(System.Drawing.Color.FromArgb(0, 255, 255, 255));

            if (this.rectRightSrc.Width >= this.launchbar_animation_cuttingposX)
            {
                g.CompositingMode = CompositingMode.SourceCopy;
                g.DrawImage(this.mapBKImage, this.rectLeftDest, this.rectLeftDest, GraphicsUnit.Pixel);
                this.rectRightSrc.X += this.shrink_size;
                this.rectRightSrc.Width -= this.shrink_size;
                this.rectRightDest.Width -= this.shrink_size;
                g.DrawImage(this.mapBKImage, this.rectRightDest, this.rectRightSrc, GraphicsUnit.Pixel);
            }
            else
            {
                this.rectLeftDest.Width -= this.shrink_size;
                g.CompositingMode = CompositingMode.SourceCopy;
                g.DrawImage(this.mapBKImage, this.rectLeftDest, this.rectLeftDest, GraphicsUnit.Pixel);
            }
            if (g != null)
            {
                g.Dispose();
            }
            // AnimationOnPaint takes paintLock again on the same thread, which a Mutex allows. It
            // draws the visible controls on top and pushes the frame to the screen.
            this.AnimationOnPaint();
            this.paintLock.ReleaseMutex();
        }

        private void Expand_Animation()
        {
            // Reverses Shrink_Animation in two phases. First the left strip widens by 30 per tick
            // up to 60. Then the strip is redrawn each tick while the right source start moves
            // left by 30, held at 60, and the source and destination widths each grow by 30.
            this.paintLock.WaitOne();
            Graphics g = Graphics.FromImage(this.mapWindow);
            g.Clear(System.Drawing.Color.FromArgb(0, 255, 255, 255));

            if (this.rectLeftDest.Width < this.launchbar_animation_cuttingposX)
            {
                this.rectLeftDest.Width += this.expand_size;
                g.CompositingMode = CompositingMode.SourceCopy;
                g.DrawImage(this.mapBKImage, this.rectLeftDest, this.rectLeftDest, GraphicsUnit.Pixel);
            }
            else
            {
                g.CompositingMode = CompositingMode.SourceCopy;
                g.DrawImage(this.mapBKImage, this.rectLeftDest, this.rectLeftDest, GraphicsUnit.Pixel);
                this.rectRightSrc.X -= this.expand_size;
                if (this.rectRightSrc.X < this.launchbar_animation_cuttingposX)
                {
                    this.rectRightSrc.X = this.launchbar_animation_cuttingposX;
                }
                this.rectRightSrc.Width += this.expand_size;
                this.rectRightDest.Width += this.expand_size;
                g.DrawImage(this.mapBKImage, this.rectRightDest, this.rectRightSrc, GraphicsUnit.Pixel);
            }
            if (g != null)
            {
                g.Dispose();
            }
            this.AnimationOnPaint();
            this.paintLock.ReleaseMutex();
        }

        /// <summary>
        /// Overload OnPaint Function in class PictureBox.
        /// </summary>
        /// <param name="rectClip"></param>
        public void OnPaint(Rectangle rectClip)
        {
            // Repaints only rectClip of mapWindow, then pushes the whole bitmap again; without a
            // mapWindow it falls back to a full OnPaint.
            paintLock.WaitOne();
            // 提高界面显示速度
            if (!Visible)
            {
                return;
            }
            if (mapWindow == null)
            {
                OnPaint();
                return;
            }

            Graphics g = Graphics.FromImage(mapWindow);
            // clear the background of map with transparent clolor
            SolidBrush brush = new SolidBrush(Color.FromArgb(0, 255, 255, 255));      // RGB white
            // SourceCopy is needed for the fill, because a fully transparent brush drawn with
            // SourceOver would leave the old pixels in place. The mode goes back to SourceOver so
            // that the background and the controls blend normally.
            g.CompositingMode = CompositingMode.SourceCopy;
            g.FillRectangle(brush, rectClip);
            g.CompositingMode = CompositingMode.SourceOver;

            // Source and destination rectangles are the same, so the background is copied 1:1
            // without scaling, unlike the full OnPaint, which stretches it to the window size.
            g.DrawImage(mapBKImage, rectClip, rectClip, GraphicsUnit.Pixel);

            // Draw child controls
            for (int i = 0; i < this.Controls.Count; i++)
            {
                // Only controls that overlap the clip are redrawn, and only their overlapping
                // part.
                if (this.Controls[i] != null && rectClip.IntersectsWith(this.Controls[i].Bounds))
                {
                    DrawControl(g, this.Controls[i], rectClip);
                }
            }
            if (brush != null)
            {
                brush.Dispose();
            }
            if (g != null)
            {
                g.Dispose();
            }

            // UpdateLayeredWindow replaces the whole window image, so the bitmap pushed still
            // holds the areas outside the clip from earlier paints.
            ApplyMap(mapWindow);
            paintLock.ReleaseMutex();
        }

        /// <summary>
        /// Overrided OnPaint()
        /// </summary>
        protected void OnPaint()
        {
            // Rebuilds mapWindow from scratch at the current window size. The old bitmap is
            // disposed, the background is stretched over the full size, and every visible child is
            // drawn on top in Controls order, so later controls cover earlier ones.
            paintLock.WaitOne();
            // 提高界面显示速度
            if (!Visible)
            {
                return;
            }

            if (mapWindow != null)
            {
                mapWindow.Dispose();
            }

            // new Bitmap(width, height) defaults to Format32bppArgb and starts fully transparent,
            // and that format is what ApplyMap requires.
            mapWindow = new Bitmap(Size.Width, Size.Height);
            if (mapWindow == null)
            {
                MessageBox.Show("line 758: mapWindow=null");
                return;
            }
            Graphics g = Graphics.FromImage(mapWindow);
            g.DrawImage(mapBKImage, new Rectangle(0, 0, Size.Width, Size.Height));

            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] != null)
                {
                    DrawControl(g, this.Controls[i]);
                }
            }
            if (g != null)
            {
                g.Dispose();
            }
            ApplyMap(mapWindow);
            paintLock.ReleaseMutex();
        }

        /// <summary>
        /// Draws the visible child controls onto the frame that the animation step has already
        /// rendered, without clearing or redrawing the background, then pushes it. It returns
        /// before taking the lock while the bar is hidden.
        /// </summary>
        private void AnimationOnPaint()
        {
            if (!this.Visible)
            {
                return;
            }
            this.paintLock.WaitOne();
            Graphics g = Graphics.FromImage(this.mapWindow);
            for (int i = 0; i < this.Controls.Count; i++)
            {
                if (this.Controls[i] != null)
                {
                    DrawControl(g, this.Controls[i]);
                }
            }
            if (g != null)
            {
                g.Dispose();
            }
            this.ApplyMap(this.mapWindow);
            this.paintLock.ReleaseMutex();
        }

        /// <summary>
        /// Overload OnPaint function
        /// </summary>
        /// <param name="g"></param>
        /// <param name="e"></param>
        /// <param name="rectClip"></param>
        private void DrawControl(Graphics g, Control e, Rectangle rectClip)
        {
            // Renders the control into its own bitmap and copies only the part inside rectClip to
            // the same place in g. Example: a button at (65, 25, 24, 24) and a clip of (70, 0,
            // 100, 55) overlap in (70, 25, 19, 24), so the copy starts at (5, 0) in the button's
            // bitmap and is 19 by 24.
            if (g == null || e == null)
            {
                return;
            }
            if (!e.Visible)
            {
                return;
            }
            Rectangle rectControl = Rectangle.Intersect(rectClip, e.Bounds);

            // A new bitmap starts fully transparent, and InvokePaint runs only the control's
            // OnPaint, not its background painting. Parts the control does not draw therefore stay
            // transparent, and the bar shows through them.
            Bitmap map = new Bitmap(e.Size.Width, e.Size.Height);
            Graphics g2 = Graphics.FromImage(map);
            PaintEventArgs args2 = new PaintEventArgs(g2, rectControl);

            // invoke paint event
            this.InvokePaint(e, args2);
            if (g2 != null)
            {
                g2.Dispose();
            }
            // draw the client area on window
            g.DrawImage(map, rectControl, rectControl.Left - e.Bounds.Left, rectControl.Top - e.Bounds.Top, rectControl.Width, rectControl.Height, GraphicsUnit.Pixel);
            if (map != null)
            {
                map.Dispose();
            }
        }

        /// <summary>
        /// Renders like the clipped overload but for the whole control, drawn at its Bounds. The
        /// control's width and height must be above zero, or the Bitmap constructor throws.
        /// </summary>
        private void DrawControl(Graphics g, Control e)
        {
            if (g == null || e == null)
            {
                return;
            }

            if (!e.Visible)
            {
                return;
            }

            // we need to create a bitmap to hold the client area
            Bitmap map = new Bitmap(e.Size.Width, e.Size.Height);
            Graphics g2 = Graphics.FromImage(map);
            PaintEventArgs args2 = new PaintEventArgs(g2, e.ClientRectangle);

            // invoke paint event
            this.InvokePaint(e, args2);
            if (g2 != null)
            {
                g2.Dispose();
            }

            // draw the client area on window
            g.DrawImage(map, e.Bounds);
            if (map != null)
            {
                map.Dispose();
            }
        }

        protected void ApplyMap(Bitmap bitmap)
        {
            // Skips the update while the owner form is in the designer. The bitmap must carry
            // per-pixel alpha, because UpdateLayeredWindow is called with ULW_ALPHA and
            // AC_SRC_ALPHA; any other format throws before any GDI object is made.
            if (Owner != null &&
                Owner.Site != null &&
                Owner.Site.DesignMode)
                return;
            if (bitmap.PixelFormat != PixelFormat.Format32bppArgb &&
                bitmap.PixelFormat != PixelFormat.Format32bppPArgb)
                throw new ApplicationException("The bitmap must be 32ppp with alpha-channel.");

            // The bitmap goes through a memory DC compatible with the screen. UpdateLayeredWindow
            // takes both DCs plus the form's current Left and Top, so each call also places the
            // window where the form believes it is.
            IntPtr screenDc = WIN32.GetDC(IntPtr.Zero);
            IntPtr memDc = WIN32.CreateCompatibleDC(screenDc);
            IntPtr hBmp = IntPtr.Zero;
            IntPtr hOldBmp = IntPtr.Zero;

            // update the window with the bitmap
            try
            {
                hBmp = bitmap.GetHbitmap(Color.FromArgb(0));
                hOldBmp = (IntPtr)WIN32.SelectObject(memDc, hBmp);

                WIN32.Size newSize = new WIN32.Size(bitmap.Width, bitmap.Height);
                WIN32.Point sourceLocation = new WIN32.Point(0, 0);
                WIN32.Point newLocation = new WIN32.Point(this.Left, this.Top);

                WIN32.BLENDFUNCTION blend = new WIN32.BLENDFUNCTION();
                blend.BlendOp = (byte)(WIN32.AC_SRC_OVER);
                blend.BlendFlags = 0;
                // A constant alpha of 255 leaves the per-pixel alpha as the only transparency.
                blend.SourceConstantAlpha = 255;
                blend.AlphaFormat = (byte)(WIN32.AC_SRC_ALPHA);

                WIN32.UpdateLayeredWindow(
                    this.Handle,        // window handle
                    screenDc,           // screen device context
                    ref newLocation,    // new screen position
                    ref newSize,        // window size
                    memDc,              // memory device context
                    ref sourceLocation, // source bitmap location
                    0, //No COLORREF key
                    ref blend,
                    WIN32.ULW_ALPHA);

            }
            finally
            {
                // Cleanup order matters: the old bitmap is selected back into the memory DC before
                // the GDI bitmap is deleted, since a bitmap still selected into a DC cannot be
                // deleted, and the memory DC is deleted last.
                WIN32.ReleaseDC(IntPtr.Zero, screenDc);
                if (hBmp != IntPtr.Zero)
                {
                    WIN32.SelectObject(memDc, hOldBmp);
                    WIN32.DeleteObject(hBmp);
                }
                WIN32.DeleteDC(memDc);
            }
        }

        /// <summary>
        /// The menu handlers below forward straight to the presenter; only the online support item
        /// does its own work.
        /// </summary>
        private void menuItemExit_Click(object sender, EventArgs e)
        {
            this.presenter.Exit(false);
        }

        // Handle the menu click action

        private void menuItemSetupBar_Click(object sender, EventArgs e)
        {
            this.presenter.SetupBar();
        }

        private void menuItemSetupWidget_Click(object sender, EventArgs e)
        {
            this.presenter.SetupWidgets();
        }

        private void menuItemPassword_Click(object sender, EventArgs e)
        {
            this.presenter.SetupPassword();
        }

        private void menuItemTutorial_Click(object sender, EventArgs e)
        {
            this.presenter.ShowTutorial();
        }

        private void menuItemOnlineSupport_Click(object sender, EventArgs e)
        {
            // A single Process object is created lazily and reused, with FileName and Arguments
            // set anew on each start.
            if (this.browserProcess == null)
            {
                this.browserProcess = new Process();
            }
            try
            {
                //assign default browser
                this.browserProcess.StartInfo.FileName = AlririoGoogleBar.get_default_browser();
                this.browserProcess.StartInfo.Arguments = alririoURL;
                this.browserProcess.Start();
            }
            catch (Exception exp)
            {
                // If the default browser cannot be found or started, explorer.exe gets the URL
                // instead; a failure there is not caught. alririoURL is empty when the machine key
                // was missing.
                logger.Info(String.Format(exp.Message));
                //fall back to explorer
                this.browserProcess.StartInfo.FileName = "explorer.exe";
                this.browserProcess.StartInfo.Arguments = alririoURL;
                this.browserProcess.Start();
            }
        }

        private void menuItemAbout_Click(object sender, EventArgs e)
        {
            this.presenter.ShowAbout();
        }

        private void menuItemHelp_Click(object sender, EventArgs e)
        {
            this.presenter.ShowHelp();
        }

        private void eLogoBtn_MouseDown(object sender, MouseEventArgs e)
        {
            // The point is converted with the form's PointToScreen although e is in logo
            // coordinates, so it is offset by the logo's location. MouseMove converts the same
            // way, so the offsets cancel in the distance test.
            if (e.Button == MouseButtons.Left)
            {
                this.doDrag = true;
                this.previousLocation = this.PointToScreen(new Point(e.X, e.Y));
            }
        }

        private void eLogoBtn_MouseMove(object sender, MouseEventArgs e)
        {
            if (this.doDrag && e.Button == MouseButtons.Left)
            {
                Point p = this.PointToScreen(new Point(e.X, e.Y));
                Size dragSize = SystemInformation.DragSize;
                // A move counts only once it reaches twice the system drag size on both axes at
                // once. Example: with a 4 by 4 drag size, the pointer must be at least 8 pixels
                // away both horizontally and vertically.
                if ((dragSize.Width * 2 > Math.Abs(this.previousLocation.X - p.X)) || (dragSize.Height * 2 > Math.Abs(this.previousLocation.Y - p.Y)))
                {
                    return;
                }
                // Drag runs the system move loop and returns when the move is over. noMove is
                // cleared so that the button release is not taken as a click.
                this.Drag(sender);
                this.noMove = false;
                this.previousLocation = p;
            }
        }

        private void eLogoBtn_MouseUp(object sender, MouseEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    if (this.doDrag)
                    {
                        // A release with no counted move is a click on the logo, and it switches
                        // the view state while holding shrinkLock.
                        if (this.noMove)
                        {
                            this.shrinkLock.WaitOne();
                            this.presenter.SwitchState();
                            this.shrinkLock.ReleaseMutex();
                        }
                        this.doDrag = false;
                        this.noMove = true;
                        this.previousLocation = Point.Empty;
                    }
                    return;
                case MouseButtons.Right:
                    // The right button on the logo opens the same context menu as on the bar
                    // background.
                    this.contextMenuStrip.Show(this, new Point(e.X, e.Y));
                    break;
            }

        }

        private void minimumBtn_Click(object sender, EventArgs e)
        {
            // The pressed image stays until the pointer leaves, when MouseLeave restores the
            // normal image.
            minimumBtn.NormalImage = LaunchBarResources.minimum_P;
            this.presenter.ShrinkButtonSwitchState();
        }

        /// <summary>
        /// When mouse leave minimumBth.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void minimumBtn_MouseLeave(object sender, EventArgs e)
        {
            minimumBtn.NormalImage = LaunchBarResources.minimum_N;
            this.minimumBtn.Cursor = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// When mouse Enter minimumBth.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void minimumBtn_MouseEnter(object sender, EventArgs e)
        {
            minimumBtn.NormalImage = LaunchBarResources.minimum_H;
            this.minimumBtn.Cursor = System.Windows.Forms.Cursors.Hand;
        }

        /// <summary>
        /// To make sure launch bar is always on the screen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LaunchBarViewEx_LocationChanged(object sender, EventArgs e)
        {
            // Keeps the bar inside the primary screen horizontally and at the bottom. Only one
            // edge is corrected per event, but the new Location raises this handler again, which
            // then corrects the next edge. Example: a 400-pixel bar moved to x 1000 on a
            // 1280-pixel screen is put at x 880. The top edge is not limited.
            Point position = this.Location;
            if (position.X + this.Width > Screen.PrimaryScreen.Bounds.Width)
            {
                this.Location = new Point(Screen.PrimaryScreen.Bounds.Width - this.Width, this.Location.Y);
            }
            else if (position.X < 0)
            {
                this.Location = new Point(0, this.Location.Y);
            }
            else if (position.Y + this.Height > Screen.PrimaryScreen.Bounds.Height)
            {
                this.Location = new Point(this.Location.X, Screen.PrimaryScreen.Bounds.Height - this.Height);
            }
        }

        private void LaunchBar_VisibleChanged(object sender, EventArgs e)
        {
            // A layered window shows only what ApplyMap pushes, so becoming visible needs a full
            // repaint.
            this.OnPaint();
        }

        /// <summary>
        /// When Launchbar closing.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LaunchBarView_Closing(object sender, CancelEventArgs e)
        {
            logger.Info("*** LaunchBarView_Closing ****");
            // save the bar position
            DoRegistryStuff(1, "Default");
            // SaveStateBeforeShutDown runs only when presenter.ChooseExit is false.
            if (!presenter.ChooseExit)
            {
                presenter.SaveStateBeforeShutDown();
            }
            LaunchBarClose = true;
        }

        private void LaunchBarView_Closed(object sender, EventArgs e)
        {
            // Sends WM_SETICON with a null icon to the top-level owner, which clears the large
            // icon that Load set.
            Alririo.Empowering.Framework.Shared.Win32.SendMessage(GetTopLevelOwner(this), WM_SETICON, ICON_BIG, new IntPtr(0));
        }

        private void initTimer_Tick(object sender, EventArgs e)
        {
            // The timer fires only once: it disables and disposes itself, then starts the
            // presenter's init thread. This runs 100 ms after Load, so Load returns before that
            // work begins.
            initTimer.Enabled = false;
            initTimer.Dispose();
            presenter.StartInitThread();
        }

        private void LaunchBarView_Load(object sender, EventArgs e)
        {
            // Set the title icon ourselves, since it is sometimes null at launch or exit

            Application.DoEvents();
            // The large icon is set on the top-level owner window found through the GW_OWNER
            // chain; with no owner, that window is the form itself.
            Alririo.Empowering.Framework.Shared.Win32.SendMessage(GetTopLevelOwner(this), WM_SETICON, ICON_BIG, this.Icon.Handle);
            initTimer = new System.Windows.Forms.Timer();
            initTimer.Enabled = true;
            initTimer.Interval = 100;
            initTimer.Tick += new EventHandler(this.initTimer_Tick);
        }

        private void LaunchBar_MouseDown(object sender, MouseEventArgs e)
        {
            // Any mouse button pressed on the bar background starts a window move through Drag.
            Application.DoEvents();
            Drag(sender);
        }

        private void LaunchBarView_MouseUp(object sender, MouseEventArgs e)
        {
            // A right-button release on the bar background opens the context menu at the pointer.
            if (e.Button == MouseButtons.Right)
            {
                this.contextMenuStrip.Show(this, new Point(e.X, e.Y));
            }
        }

        private void SystemEvents_PowerModeChanged(object sender, Microsoft.Win32.PowerModeChangedEventArgs e)
        {
            // Only StatusChange rereads the power status; other power modes are ignored here.
            if (e.Mode == PowerModes.StatusChange)
            {
                this.GetSystemPowerStatus();
            }
        }

        private void GetSystemPowerStatus()
        {
            // Reads the AC line status and holds the logo animation off while on battery. Back on
            // AC, it restarts the logo only if the logo was held off. Any other status value
            // changes nothing, and the logo is left alone when animation is disabled in the
            // settings.
            Win32.SYSTEM_POWER_STATUS systemPowerStatus = new Win32.SYSTEM_POWER_STATUS();
            Win32.GetSystemPowerStatus(ref systemPowerStatus);
            switch (systemPowerStatus.ACLineStatus)
            {
                case 0: // offline
                    this.isPowerOffline = true;
                    if (this.animationEnabled)
                    {
                        this.eLogoBtn.PowerOffline = true;
                        this.tmpDisableAnimation = true;
                    }
                    break;
                case 1: // online
                    this.isPowerOffline = false;
                    if (this.animationEnabled && this.tmpDisableAnimation)
                    {
                        this.eLogoBtn.PowerOffline = false;
                        this.eLogoBtn.Start();
                        this.tmpDisableAnimation = false;
                    }
                    break;
            }
        }

        private void pluginIcon_Click(object sender, EventArgs e)
        {
            // Launches the tool whose id is in the button's Tag. The flag is cleared here, so each
            // left press allows only one launch.
            AmazingButton pluginButton = sender as AmazingButton;
            Int32 pluginTag = (Int32)pluginButton.Tag;
            if (pluginButton != null && this.leftMouseDown)
            {
                this.leftMouseDown = false;
                this.presenter.LaunchTool(pluginTag);
            }
        }

        private void pluginIcon_MouseDown(object sender, MouseEventArgs e)
        {
            // The location is recorded for every button, but only a left press arms the click.
            this.mouseDownLocation = new System.Drawing.Point(e.X, e.Y);
            if (e.Button == MouseButtons.Left)
            {
                this.leftMouseDown = true;
            }
        }

        private void pluginIcon_MouseMove(object sender, MouseEventArgs e)
        {
            // Hands a drag to the presenter only in the masked view state with the left button
            // held, passing the id from the button's Tag.
            if (e.Button == MouseButtons.Left && this.presenter.CurrentViewState == ViewState.Masked)
            {
                Size dragSize = System.Windows.Forms.SystemInformation.DragSize;
                if ((dragSize.Width > Math.Abs((int)(mouseDownLocation.X - e.X)) || dragSize.Height > Math.Abs((int)(mouseDownLocation.Y - e.Y))))
                {
                    AmazingButton pluginButton = sender as AmazingButton;
                    Int32 pluginTag = (Int32)pluginButton.Tag;
                    this.presenter.PluginIconDrag(pluginTag);
                }
            }
        }

        private void pluginIcon_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Default cursors are turned off, so the button's own DragCursor shows while a move is
            // allowed and the no-entry cursor shows otherwise.
            e.UseDefaultCursors = false;
            if ((e.Effect & System.Windows.Forms.DragDropEffects.Move) == System.Windows.Forms.DragDropEffects.Move)
            {
                Cursor.Current = (sender as AmazingButton).DragCursor;
            }
            else
            {
                Cursor.Current = Cursors.No;
            }
        }

        private void SearchBar_Click(object sender, EventArgs e)
        {
            if (launchBarMode == LaunchBarMode.GoogleBarEnabled)
            {
                // Switching the image needs a full OnPaint, because the layered window does not
                // repaint itself.
                if (SearchBar.Image != LaunchBarResources.SearchBar)
                {
                    this.SearchBar.Image = LaunchBarResources.SearchBar;
                    OnPaint();
                }
                // googleFrm is shown with its field focused and with no transparency key, so that
                // colour-key transparency is off while the field is in use.
                googleFrm.Show();
                googleFrm.textField.Focus();
                googleFrm.TransparencyKey = Color.Empty;
            }
        }

        private void textField_Click(object sender, EventArgs e)
        {
            if (launchBarMode == LaunchBarMode.GoogleBarEnabled)
            {
                // Unlike SearchBar_Click, this acts only while the search bar still shows the
                // other image; later clicks on the field do nothing here.
                if (SearchBar.Image != LaunchBarResources.SearchBar)
                {
                    this.SearchBar.Image = LaunchBarResources.SearchBar;
                    OnPaint();
                    googleFrm.Show();
                    googleFrm.textField.Focus();
                    googleFrm.TransparencyKey = Color.Empty;
                }
            }
        }

        private IntPtr GetTopLevelOwner(Control control)
        {
            // Follows GW_OWNER until it returns zero and gives back the last non-zero handle.
            // Example: a bar owned by A, with A owned by B, gives B; an unowned bar gives its own
            // handle.
            IntPtr hwnd = control.Handle;
            IntPtr owner = hwnd;
            while (hwnd != IntPtr.Zero)
            {
                hwnd = GetWindow(hwnd, GW_OWNER);
                if (hwnd != IntPtr.Zero)
                {
                    owner = hwnd;
                }
            }
            return owner;
        }

        protected override void WndProc(ref Message m)
        {
            // Handles the private messages and power notifications, then always passes the message
            // on to base.WndProc, including the ones already handled.
            int pluginID = 0;
            switch (m.Msg)
            {
                case WM_ETFLAUNCH:
                    pluginID = m.WParam.ToInt32();
                    presenter.LaunchTool(pluginID);
                    break;
                case WM_ETFCLOSE:
                    pluginID = m.WParam.ToInt32();
                    presenter.CloseTool(pluginID);
                    break;
                case WM_ETFSWITCHSTATE:
                    // A switch request is ignored while the view is shrunk.
                    if (presenter.CurrentViewState != ViewState.Shrinked)
                    {
                        presenter.SwitchState();
                    }
                    break;
                case WM_VKEKEY:
                    int key = m.WParam.ToInt32();
                    if (key.Equals(ACEREKEY) && !presenter.CheckOpenedDialog())
                    {
                        // Setting TopMost to true raises the window above all others; setting it
                        // back to false keeps it in front without leaving it top-most. This
                        // happens only for ACEREKEY, and only when the presenter reports no open
                        // dialog.
                        TopMost = false;
                        TopMost = true;
                        TopMost = false;
                        presenter.SwitchState();
                    }
                    break;
                case WM_THREADFINISH:
                    // PostInit runs when WM_THREADFINISH arrives, and since it comes through
                    // WndProc it runs on the form's thread.
                    PostInit();
                    break;
                case WM_POWERBROADCAST:
                    if ((int)m.WParam == PBT_POWERSETTINGCHANGE)
                    {
                        // LParam points to a POWERBROADCAST_SETTING. For the monitor setting
                        // registered in the constructor, the monitor state is read as an int
                        // stored right after the marshalled structure.
                        Win32.POWERBROADCAST_SETTING setting = (Win32.POWERBROADCAST_SETTING)Marshal.PtrToStructure(m.LParam, typeof(Win32.POWERBROADCAST_SETTING));
                        if (setting.PowerSetting == GUID_MONITOR_POWER_ON)
                        {
                            IntPtr dataPtr = new IntPtr(m.LParam.ToInt64() + Marshal.SizeOf(setting));
                            int monitorState = (int)Marshal.PtrToStructure(dataPtr, typeof(int));
                            switch (monitorState)
                            {
                                // Monitor off holds the animation just as running on battery does.
                                // Monitor on does not simply resume: it rereads the AC status, so
                                // a monitor switched back on while on battery keeps the logo
                                // still.
                                case 0: // monitor off
                                    if (animationEnabled)
                                    {
                                        eLogoBtn.PowerOffline = true;
                                        tmpDisableAnimation = true;
                                    }
                                    break;
                                case 1: // monitor on
                                    if (animationEnabled && tmpDisableAnimation)
                                    {
                                        GetSystemPowerStatus();
                                    }
                                    break;
                            }
                        }
                        break;
                    }
                    // For other WParam values, 7, 18 and 6 reread the power status and invalidate
                    // the form, 8 only rereads it, and all others are ignored.
                    if ((int)m.WParam == 7)
                    {
                        GetSystemPowerStatus();
                        this.Invalidate();
                    }
                    else if ((int)m.WParam == 18)
                    {
                        GetSystemPowerStatus();
                        this.Invalidate();
                    }
                    else if ((int)m.WParam == 6)
                    {
                        GetSystemPowerStatus();
                        this.Invalidate();
                    }
                    else if ((int)m.WParam == 8)
                    {
                        GetSystemPowerStatus();
                    }
                    break;
                case WM_DISPLAYCHANGE:
                    // A display change asks the presenter to refresh the tooltips.
                    presenter.UpdateAppTooltip();
                    break;
            }
            base.WndProc(ref m);
        }

        private void PostInit()
        {
            // Finishes start-up on the form's thread. It loads the rest of the logo frames and
            // starts or stops the logo by setting and power state, then runs a launch request
            // stored in the registry. Last, it refreshes the desktop, unless the registry step
            // threw.
            logger.InfoFormat("LazyInitializationThread has finished at [{0}]", DateTime.Now);
            if (animationEnabled)
            {
                eLogoBtn.SuspendLayout();
                // remaining frames of the e logo animation
                for (int frame = 2; frame <= 143; frame++)
                {
                    // Frames eLogoAn2 to eLogoAn143 are looked up by resource name and appended
                    // after the first frame added by the constructor, 143 frames in all.
                    eLogoBtn.AddImage((Image)LaunchBarResources.ResourceManager.GetObject("eLogoAn" + frame, LaunchBarResources.Culture));
                }
                eLogoBtn.DelayPerFrame = animationDelayPerFrame;
                eLogoBtn.DelayPerLoop = animationDelayPerLoop;
                eLogoBtn.ResumeLayout(true);
                Win32.SYSTEM_POWER_STATUS systemPowerStatus = new Win32.SYSTEM_POWER_STATUS();
                Win32.GetSystemPowerStatus(ref systemPowerStatus);
                // On battery the logo is stopped and held off until GetSystemPowerStatus sees AC
                // again; other status values leave the logo as it is.
                switch (systemPowerStatus.ACLineStatus)
                {
                    case 0: // offline
                        tmpDisableAnimation = true;
                        eLogoBtn.Stop();
                        break;
                    case 1: // online
                        eLogoBtn.Start();
                        break;
                }
            }
            else
            {
                eLogoBtn.Stop();
            }
            try
            {
                RegistryKey myKey = Registry.CurrentUser.OpenSubKey(ETFREGKEY, true);
                if (myKey != null)
                {
                    object launchID = myKey.GetValue("LaunchID", null);
                    if (launchID != null && launchID.ToString() != string.Empty)
                    {
                        // LaunchID is a one-shot request: it is reset to 0 before the tool is
                        // launched, so it runs at most once even if the launch fails. The cast
                        // needs a DWORD value, and 0 means nothing to launch.
                        int id = (int)launchID;
                        myKey.SetValue("LaunchID", 0);
                        if (id != 0)
                        {
                            presenter.LaunchTool(id);
                        }
                        myKey.Close();
                    }
                }
            }
            catch (Exception exp)
            {
                logger.Info(String.Format("Exception message: {0}. Call stack: {1}", exp.Message, exp.StackTrace));
                return;
            }
            Common.RefreshDesktop();
        }

        #region <<My Public Methods>>

        public void PluginIconDrag(int id)
        {
            // Starts a move drag-and-drop, with the plugin id as data, from the first button whose
            // Tag matches. DoDragDrop does not return until the drop ends. Every entry of plugins
            // must be an AmazingButton with an int Tag.
            AmazingButton button = null;
            foreach (object obj in this.plugins)
            {
                button = obj as AmazingButton;
                if ((int)button.Tag == id)
                {
                    button.DoDragDrop(id, System.Windows.Forms.DragDropEffects.Move);
                    break;
                }
            }
        }

        public void Drag(object sender)
        {
            // In the GoogleBarEnabled mode, a field that holds text keeps the solid search bar
            // image and gets White as its transparency key before the move.
            if (launchBarMode == LaunchBarMode.GoogleBarEnabled)
            {
                if (googleFrm.textField.Text != String.Empty)
                {
                    SearchBar.Image = LaunchBarResources.SearchBar;
                    OnPaint();
                    googleFrm.TransparencyKey = Color.White;
                }
            }
            // Capture is released so that the system move loop can take the mouse. The system
            // command below then moves the window as if its caption were dragged, and SendMessage
            // returns when the move ends. sender must be a Control.
            int tar = 0;
            Control from = sender as Control;
            ReleaseCapture(from.Handle);
            // SC_MOVE | HTCAPTION
            Alririo.Empowering.Framework.Shared.Win32.SendMessage(this.Handle, WM_SYSCOMMAND, 0xF012, ref tar);
        }

        public bool Shrinking
        {
            get { return shrinking; }
        }

        public IWin32Window DialogOwner
        {
            // Dialogs use the bar itself as their owner window.
            get { return this; }
        }

        public void SetOwner(Form Onwer)
        {
            this.Owner = Onwer;
        }

        public void ResetOwner()
        {
            this.Owner = null;
        }
        public void ShrinkElogoTooltip()
        {
            // Shown while the bar is shrunk. The end of a shrink calls this, and the end of an
            // expand switches back through NormalElogoTooltip.
            eLogoTip.SetToolTip(this.eLogoBtn, res.GetString("MAXMIZE"));
            eLogoTip.InitialDelay = 500;
        }
        public void MaskElogoTooltip()
        {
            eLogoTip.SetToolTip(this.eLogoBtn, res.GetString("EXITMASK"));
        }

        public void NormalElogoTooltip()
        {
            eLogoTip.SetToolTip(this.eLogoBtn, res.GetString("ENTERMASK"));
        }

        public void MinimizeBtnTooltip()
        {
            minimumTip.SetToolTip(this.minimumBtn, res.GetString("MINIMIZE"));
        }

        public IntPtr FindLaunchBarWindowHandle()
        {
            // Reading Handle creates the window if it does not exist yet; while disposing, zero is
            // returned instead.
            if (!this.Disposing)
                return this.Handle;
            else
                return IntPtr.Zero;
        }

        // add the app icon
        public void PreAddAppIcon(ref PluginExt pex)
        {
            // Creates a placeholder button for a plugin and returns it through pex.AppBtn; AddApps
            // fills it in later. At most eight buttons are made, and later calls are ignored.
            // Buttons are spaced 39 pixels apart from x 65 on row y 25. Example: the fourth
            // button, with three existing, goes to 65 + 3 * 39 = 182.
            if (this.plugins.Count >= 8)
            {
                return;
            }
            int x = appIconInitialX + (this.plugins.Count * appIconXOffset);
            int y = appIconInitialY;
            AmazingButton pluginApp = new AmazingButton();
            pluginApp.Location = new Point(x, y);
            pluginApp.BackColor = Color.Transparent;

            if (pex.AppIcon != null)
            {
                pluginApp.NormalImage = (Bitmap)pex.AppIcon;
                pluginApp.DisabledImage = (Bitmap)pex.AppIcon;
            }

            pluginApp.Size = new Size(24, 24);
            pluginApp.Strechable = false;
            // The no-entry cursor marks a button that AddApps has not filled yet; AddApps switches
            // it to Hand.
            pluginApp.Cursor = Cursors.No;
            pluginApp.Tag = pex.ID; // Use the tag property to hold the plugin id.

            if (pluginApp != null)
            {
                ((IAlririoControl)pluginApp).SetTransparentComponent(true);
            }

            pex.AppBtn = pluginApp;
            // Added both to plugins, for id lookups, and to Controls, where it is drawn and is
            // revealed at the end of the expand animation.
            this.plugins.Add(pluginApp);
            this.Controls.Add(pluginApp);
        }

        private void presenter_OnAddApps(object sender, AddAppsEventArgs e)
        {
            // Marshals to the form's thread with Invoke, which blocks the raising thread until
            // AddApps is done.
            if (this.InvokeRequired)
            {
                AddAppsDelegate del = AddAppsHandler;
                this.Invoke(del, new object[] { e.AppIcon, e.AppHoverImage, e.AppHoverTextImage, e.AppDNDCursor, e.ID, e.Tooltip, e.AppHoverImageInterval });
            }
            else
            {
                AddApps(e.AppIcon, e.AppHoverImage, e.AppHoverTextImage, e.AppDNDCursor, e.ID, e.Tooltip, e.AppHoverImageInterval);
            }
        }

        public delegate void AddAppsDelegate(Image appIcon, AlphaImageList appHoverImage, Image appHoverTextImage, object appDNDCursor, int id, string toolTip, int appHoverImageInterval);
        // Add icon for the app
        public void AddApps(Image appIcon, AlphaImageList appHoverImage, Image appHoverTextImage, object appDNDCursor, int id, string toolTip,int appHoverImageInterval)
        {
            int pluginid = id;

            // Fills the first button whose Tag equals id, then repaints the bar. An id with no
            // button does nothing, and errors are only logged.
            foreach (AmazingButton pluginApp in this.plugins)
            {
                if ((int)pluginApp.Tag == pluginid)
                {
                    try
                    {
                        this.SuspendLayout();
                        pluginApp.SuspendLayout();
                        pluginApp.NormalImage = (Bitmap)appIcon;
                        pluginApp.DisabledImage = (Bitmap)appIcon;
                        pluginApp.HoveredImage = (Bitmap)appIcon;
                        pluginApp.PressedImage = null;
                        pluginApp.Cursor = Cursors.Hand;

                        // A hover list with more than one image is animated through ImageBrowser.
                        // Its first image always becomes the expanded image, so the list must not
                        // be empty.
                        if (appHoverImage.Count > 1)
                        {
                            pluginApp.ImageBrowser = appHoverImage;
                        }
                        pluginApp.ExpandImage = (Bitmap)appHoverImage[0];
                        pluginApp.NameImage = (Bitmap)appHoverTextImage;
                        pluginApp.ShowAnimation = true;
                        pluginApp.Tooltip = toolTip;
                        // when time interval of app hover image is not specified, set to default value which is defined in AmazingButton.cs 
                        if (appHoverImageInterval != -1) 
                        {
                            pluginApp.AnimationInterval = appHoverImageInterval;
                        }
                        
                        pluginApp.Click += new EventHandler(this.pluginIcon_Click);
                        pluginApp.MouseDown += new MouseEventHandler(this.pluginIcon_MouseDown);
                        pluginApp.MouseMove += new MouseEventHandler(this.pluginIcon_MouseMove);
                        pluginApp.GiveFeedback += new GiveFeedbackEventHandler(this.pluginIcon_GiveFeedback);


                        if (pluginApp != null)
                        {
                            ((IAlririoControl)pluginApp).SetTransparentComponent(true);
                        }

                        // A null cursor brings up a message box titled with the plugin id, and the
                        // button falls back to the cross cursor.
                        if (appDNDCursor == null)
                        {
                            MessageBox.Show("Invalid cursor handle!", pluginid.ToString());
                            pluginApp.DragCursor = Cursors.Cross;
                        }
                        else
                        {
                            pluginApp.DragCursor = (Cursor)appDNDCursor;
                        }

                        pluginApp.PerformLayout();
                        pluginApp.ResumeLayout(false);
                        this.ResumeLayout(false);
                        // A full repaint is needed, because the layered window does not show
                        // control changes by itself.
                        OnPaint();
                        break;
                    }
                    catch (Exception exp)
                    {
                        logger.Info(String.Format("Exception Message {0}", exp.Message));
                        logger.Info(String.Format("Exception Source {0}", exp.Source));
                        logger.Info(String.Format("Exception Stack {0}", exp.StackTrace));
                        logger.Info(String.Format("Exception InnerException {0}", exp.InnerException));
                        logger.Info(String.Format("Exception TargetSite {0}", exp.TargetSite));

                    }
                }
            }
        }

        public IStageView CreateStage()
        {
            // These factory methods give the presenter new dialogs bound to it, creating a new
            // instance on each call.
            return new Stage(this.presenter);
        }

        public Alririo.Empowering.Framework.Presenter.IPaperView CreatePaper()
        {
            return new Paper(this.presenter, this);
        }

        public ISetupView CreateSetupWidgetView()
        {
            return new SetupWidget(presenter);
        }

        public ISetupView CreateSetupBarView()
        {
            return new SetupBar(presenter);
        }

        /// <summary>
        /// Create the about dialog.
        /// </summary>
        /// <param name="host"></param>
        /// <returns></returns>
        public IAboutView CreateAbout(PluginHost host)
        {
            return new About(presenter, host);
        }

        /// <summary>
        /// Open the setting dialog.
        /// </summary>
        /// <param name="host"></param>
        /// <returns></returns>
        public IPasswordView CreatePasswordCenter(PluginHost host)
        {
            string title1 = "Create a new password";
            string title2 = "Change password";
            // The dialog title depends on whether a password already exists.
            bool pwdexist = pwdManager.PasswordExists();
            if (!pwdexist)  //False
            {
                return new PasswordCenter(presenter, title1, host);
            }
            else   //True
            {
                return new PasswordCenter(presenter, title2, host);
            }
        }

        /// <summary>
        /// Open warning dialog.
        /// </summary>
        /// <returns></returns>
        public IPasswordView CreateWarningPasswordCenter()
        {
            return new WarningPasswordCenter(presenter);
        }

        public INeedPasswordView CreateNeedPwdDialog(PluginHost host)
        {
            return new PasswardNeededDialog(presenter,host);
        }

        public IPrivilegeErrView CreatePrivilegeErrDialog(int PluginID)
        {
            return new PrivilegeErrDialog(presenter, PluginID);
        }

        /// <summary>
        /// Update the tooltips when the tool was disabled/enabled.
        /// </summary>
        /// <param name="appID">appid</param>
        /// <param name="appTooltip">enable or disable</param>
        public void UpdateAppTooltip(int appID, string appTooltip)
        {
            // Updates every button with that id, not just the first.
            AmazingButton pluginApp = null;
            foreach (object obj in this.plugins)
            {
                pluginApp = obj as AmazingButton;
                if (pluginApp != null)
                {
                    if ((int)pluginApp.Tag == appID)
                    {
                        pluginApp.Tooltip = appTooltip;
                    }
                }
            }
        }

        /// <summary>
        /// Update the hover image for normal.
        /// </summary>
        /// <param name="appID"></param>
        /// <param name="appHoverImage"></param>
        public void UpdateAppHoverImage(int appID, AlphaImageList appHoverImage)
        {
            AmazingButton pluginApp = null;
            foreach (object obj in this.plugins)
            {
                pluginApp = obj as AmazingButton;
                if (pluginApp != null)
                {
                    if ((int)pluginApp.Tag == appID)
                    {
                        if (appHoverImage.Count > 1)
                        {
                            pluginApp.ImageBrowser = appHoverImage;
                        }
                        pluginApp.ExpandImage = (Bitmap)appHoverImage[0];
                    }
                }
            }
        }

        /// <summary>
        /// Update the hover text for Etlaunchbar.
        /// </summary>
        /// <param name="appID"></param>
        /// <param name="appHoverTextImage"></param>
        public void UpdateAppHoverTextImage(int appID, Image appHoverTextImage)
        {
            AmazingButton pluginApp = null;
            foreach (object obj in this.plugins)
            {
                pluginApp = obj as AmazingButton;
                if (pluginApp != null)
                {
                    if ((int)pluginApp.Tag == appID)
                    {
                        pluginApp.NameImage = (Bitmap)appHoverTextImage;
                    }
                }
            }
        }

        public void UpdateAppIconImage(int appID, Image appIcon)
        {
            AmazingButton pluginApp = null;
            foreach (object obj in this.plugins)
            {
                pluginApp = obj as AmazingButton;
                if (pluginApp != null)
                {
                    if ((int)pluginApp.Tag == appID)
                    {
                        // Only the hover and normal images get the new icon; the disabled and
                        // pressed images are cleared.
                        pluginApp.DisabledImage = null;
                        pluginApp.PressedImage = null;
                        pluginApp.HoveredImage = (Bitmap)appIcon;
                        pluginApp.NormalImage = (Bitmap)appIcon;
                    }
                }
            }
        }

        /// <summary>
        /// Update the bar to normal view.
        /// </summary>
        public void UpdateBarView()
        {
            this.Refresh();
        }

        public void BarToNormalState()
        {
            // Calls SwitchState once whenever the view is in any state other than Normal.
            if(presenter.CurrentViewState != ViewState.Normal)
				presenter.SwitchState();
        }
        #endregion

        # region <<ILaunchBarView implementation>>

        /// <summary>
        /// The explicit ILaunchBarView members forward to the form's own members.
        /// </summary>
        void ILaunchBarView.Close()
        {
            Close();
        }

        void ILaunchBarView.Hide()
        {
            this.Hide();
        }

        void ILaunchBarView.Show()
        {
            // base.Show is the plain Form.Show.
            base.Show();
        }

        object ILaunchBarView.Invoke(Delegate c)
        {
            return this.Invoke(c);
        }

        IAsyncResult ILaunchBarView.BeginInvoke(Delegate c)
        {
            return this.BeginInvoke(c);
        }

        bool ILaunchBarView.TopMost
        {
            get { return TopMost; }
            set { TopMost = value; }
        }

        Point ILaunchBarView.Location
        {
            get { return Location; }
        }

        Size ILaunchBarView.Size
        {
            get { return Size; }
        }

        double ILaunchBarView.Opacity
        {
            get { return Opacity; }
            set { Opacity = value; }
        }

        # endregion
    }
}
