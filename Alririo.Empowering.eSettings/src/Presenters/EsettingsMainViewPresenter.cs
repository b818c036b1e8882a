using System;
using System.Drawing;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections;
using System.Threading;
using log4net;
using Alririo.Empowering.eSettings.Interfaces;
using Alririo.Empowering.eSettings.Interfaces.BootOption;
using Alririo.Empowering.eSettings.Interfaces.Security;
using Alririo.Empowering.eSettings.Interfaces.SysInfo;
using Alririo.Empowering.eSettings.Interfaces.Monitor;
using Alririo.Empowering.eSettings.Interfaces.Main;
using Alririo.Empowering.eSettings.Presenters.Resources;
using Alririo.Empowering.Windows.Forms;

namespace Alririo.Empowering.eSettings.Presenters
{
    /// <summary>
    /// eSettings main view presenter
    /// </summary>
    public class EsettingsMainViewPresenter : IEsettingsMainViewPresenter, IDisposable
    {

        /// <summary>
        /// main form
        /// </summary>
        private IMainView mainView = null;

        /// <summary>
        /// boot option view
        /// </summary>
        private IBootOptionView bootOptView = null;

        /// <summary>
        /// security view
        /// </summary>
        private ISecurityView securityView = null;

        /// <summary>
        /// system information view
        /// </summary>
        private ISysInfoView sysInfoView = null;

        /// <summary>
        /// monitoring view
        /// </summary>
        private IMonitoringView monitoringView = null;

        /// <summary>
        /// view factory
        /// </summary>
        private IViewFactory viewFactory = null;

        /// <summary>
        /// security page loaded
        /// </summary>
        private bool securityViewLoaded = false;

        /// <summary>
        /// system info page loaded
        /// </summary>
        private bool sysInfoViewLoaded = false;

        /// <summary>
        /// monitoring page loaded
        /// </summary>
        private bool monitoringViewLoaded = false;

        /// <summary>
        /// boot option page loaded
        /// </summary>
        private bool bootOptViewLoaded = false;

        /// <summary>
        /// security page presenter
        /// </summary>
        private SecurityPresenter securityPresenter = null;

        /// <summary>
        /// system info page presenter
        /// </summary>
        private SysInfoPresenter sysInfoPresenter = null;

        /// <summary>
        /// boot option page presenter
        /// </summary>
        private BootOptionPresenter bootOptionPresenter = null;

        /// <summary>
        /// monitoring page presenter
        /// </summary>
        private MonitoringPresenter monitoringPresenter = null;

        /// <summary>
        /// imageradio pointer to previously checked radio
        /// </summary>
        private ImageRadio lastButton = null;

        /// <summary>
        /// imageradio pointer to system info radio
        /// </summary>
        private ImageRadio sysInfoButton = null;

        /// <summary>
        /// imageradio pointer to boot options radio
        /// </summary>
        private ImageRadio bootOptButton = null;

        /// <summary>
        /// imageradio pointer to security radio
        /// </summary>
        private ImageRadio securityButton = null;

        /// <summary>
        /// imageradio pointer to monitoring radio
        /// </summary>
        private ImageRadio monitoringButton = null;

        /// <summary>
        /// the state of ESettingsPage enum showing current page
        /// </summary>
        private ESettingsPage pageState = ESettingsPage.SystemInfo;

        /// <summary>
        /// system model
        /// </summary>
        private Alririo.Empowering.eSettings.Model.Interfaces.Computer.IComputer computer = null;

        /// <summary>
        /// number of view loaded
        /// </summary>
        private int viewCount = 0;

        /// <summary>
        /// array of imageradio buttons for page switching
        /// </summary>
        private ArrayList appFuncBtns = null;

        /// <summary>
        /// alpha image to be used for better looking images
        /// </summary>
        private AlphaImageList appHoverImage = null;

        /// <summary>
        /// logger
        /// </summary>
        private static readonly ILog logger = LogManager.GetLogger("eSettings MainViewPresenter");

        /// <summary>
        /// initializes an instance of eSettings main view presenter
        /// </summary>
        /// <param name="c">computer model</param>
        public EsettingsMainViewPresenter(Alririo.Empowering.eSettings.Model.Interfaces.Computer.IComputer c)
        {
            // viewCount is the number of page switch buttons that buildAppFuncBtns will create,
            // one per feature present. For example, system info and monitoring only gives 2.
            if (c != null)
            {
                this.computer = c;

                if (this.computer.Features.HaveSystemInfo) this.viewCount++;
                if (this.computer.Features.HaveBootOption) this.viewCount++;
                if (this.computer.Features.HaveSecurity) this.viewCount++;
                if (this.computer.Features.HaveMonitoring) this.viewCount++;
            }
            else viewCount = 0;
        }

        /// <summary>
        /// handles boot option view dispose event
        /// </summary>
        /// <param name="sender">event source</param>
        /// <param name="e">event args</param>
        private void bootOptView_Disposed(object sender, EventArgs e)
        {
            // Clearing the field makes the next read of BootOptView create a new view and a new
            // presenter. Resetting the flag makes loadPage add the new control to the main view
            // again.
            this.bootOptView = null;
            this.bootOptViewLoaded = false;
        }

        /// <summary>
        /// handles security view dispose event
        /// </summary>
        /// <param name="sender">event source</param>
        /// <param name="e">event args</param>
        private void securityView_Disposed(object sender, EventArgs e)
        {
            // Same reset as for the boot option view: the next access creates a new view and
            // presenter, and loadPage adds it again.
            this.securityView = null;
            this.securityViewLoaded = false;
        }

        /// <summary>
        /// handles system info view dispose event
        /// </summary>
        /// <param name="sender">event source</param>
        /// <param name="e">event args</param>
        private void sysInfoView_Disposed(object sender, EventArgs e)
        {
            // Same reset as for the boot option view: the next access creates a new view and
            // presenter, and loadPage adds it again.
            this.sysInfoView = null;
            this.sysInfoViewLoaded = false;
        }

        /// <summary>
        /// handles monitoring view dispose event
        /// </summary>
        /// <param name="sender">event source</param>
        /// <param name="e">event args</param>
        private void monitoringView_Disposed(object sender, EventArgs e)
        {
            // Only the view is cleared. monitoringPresenter is kept, and the getter later attaches
            // the new view to it.
            this.monitoringView = null;
            this.monitoringViewLoaded = false;
        }

        #region IEsettingsMainViewPresenter Membres

        /// <summary>
        /// boot option view
        /// </summary>
        private IBootOptionView BootOptView
        {
            get
            {
                // The view and its presenter are created together on first access and again after
                // the view is disposed. viewFactory must be attached before this runs.
                if (this.bootOptView == null)
                {
                    this.bootOptView = viewFactory.GetBootOptionView();
                    // The subscription is what clears the cached view when it is disposed. Without
                    // it, a disposed control would keep being returned.
                    this.bootOptView.Disposed += new EventHandler(bootOptView_Disposed);
                    this.bootOptionPresenter = new BootOptionPresenter(bootOptView, this.computer);
                }
                return this.bootOptView;
            }
            set
            {
                this.bootOptView = value;
            }
        }

        /// <summary>
        /// security view
        /// </summary>
        private ISecurityView SecurityView
        {
            get
            {
                if (this.securityView == null)
                {
                    this.securityView = viewFactory.GetSecurityView();
                    this.securityView.Disposed += new EventHandler(securityView_Disposed);
                    this.securityPresenter = new SecurityPresenter(securityView, this.computer);
                }
                return this.securityView;
            }
            set
            {
                this.securityView = value;
            }
        }

        /// <summary>
        /// system info view
        /// </summary>
        private ISysInfoView SysInfoView
        {
            get
            {
                if (this.sysInfoView == null)
                {
                    this.sysInfoView = viewFactory.GetSysInfoView();
                    this.sysInfoView.Disposed += new EventHandler(sysInfoView_Disposed);
                    this.sysInfoPresenter = new SysInfoPresenter(sysInfoView, this.computer);
                }
                return this.sysInfoView;
            }
            set
            {
                this.sysInfoView = value;
            }
        }

        /// <summary>
        /// monitoring view
        /// </summary>
        private IMonitoringView MonitoringView
        {
            get
            {
                if (this.monitoringView == null)
                {
                    this.monitoringView = viewFactory.GetMonitoringView();
                    this.monitoringView.Disposed += new EventHandler(monitoringView_Disposed);
                    // Unlike the other pages, the monitoring presenter is created once and then
                    // reused. A recreated view is passed to it through AttachView, so Dispose only
                    // has this one presenter to release.
                    if (monitoringPresenter == null) monitoringPresenter = new MonitoringPresenter(monitoringView, computer);
                    else monitoringPresenter.AttachView(monitoringView);
                }
                return this.monitoringView;
            }
            set
            {
                this.monitoringView = value;
            }
        }

        /// <summary>
        /// attach a view onto presenter
        /// </summary>
        /// <param name="v">the view to be attached</param>
        public void AttachView(IMainView v)
        {
            // AttachViewFactory must be called before this, because loadPage below creates the
            // initial page through the factory.
            this.mainView = v;
            mainView.LanscopeStateChange += new Alririo.Empowering.eSettings.Interfaces.Main.LanscopeHandler.LanscopeEventHandler(mainView_LanscopeStateChange);
            // pageState starts as SystemInfo, so the system info page is the one loaded first.
            // This matches the system info button being created already checked.
            loadPage(pageState);
        }

        /// <summary>
        /// attach a view factory onto presenter
        /// </summary>
        /// <param name="vf">the view factory to be attached</param>
        public void AttachViewFactory(IViewFactory vf)
        {
            this.viewFactory = vf;
        }

        /// <summary>
        /// array of imageradio buttons for page switching
        /// </summary>
        public ArrayList AppFuncBtns
        {
            get
            {
                if (this.appFuncBtns == null)
                    this.appFuncBtns = ArrayList.Synchronized(new ArrayList());
                // The list is rebuilt whenever its count differs from viewCount, for example after
                // a button has been disposed and removed. With a null computer, viewCount stays 0
                // and so does the empty list, so buildAppFuncBtns, which reads computer.Features,
                // is never reached.
                if (this.appFuncBtns.Count != viewCount)
                {
                    this.appFuncBtns = ArrayList.Synchronized(new ArrayList());
                    // rebuild when requested viewcount is different
                    buildAppFuncBtns();
                }
                return this.appFuncBtns;
            }
        }

        /// <summary>
        /// icon for systray icon
        /// </summary>
        public Image AppIcon
        {
            get
            {
                return eSettingsPresentersResources.AppIcon;
            }
        }

        /// <summary>
        /// alpha image to be used as systray icon image
        /// </summary>
        public AlphaImageList AppHoverImage
        {
            get
            {
                if(this.appHoverImage == null)
                {
                    this.appHoverImage = new AlphaImageList();
                    this.appHoverImage.Add(eSettingsPresentersResources.AppHoverImage);
                }
                return this.appHoverImage;
            }
        }

        /// <summary>
        /// hover image interval for systray icon image
        /// </summary>
        public int AppHoverImageInterval
        {
            get
            {
                return -1;
            }
        }

        /// <summary>
        /// text image displayed when icon image is hovered for systray icon
        /// </summary>
        public Image AppHoverTextImage
        {
            get
            {
                return eSettingsPresentersResources.AppHoverTextImage;
            }
        }

        /// <summary>
        /// image for systray menu items
        /// </summary>
        public Image AppFormImage
        {
            get
            {
                return eSettingsPresentersResources.AppFormImage;
            }
        }

        /// <summary>
        /// text image displayed in systray menu items
        /// </summary>
        public Image AppFormTextImage
        {
            get
            {
                return eSettingsPresentersResources.AppFormTextImage;
            }
        }

        /// <summary>
        /// launches help
        /// </summary>
        public void LaunchHelp()
        {
            // The parent culture selects the help file. For example, fr-FR has the parent fr and
            // opens eSettings-fr.chm next to the executable, while en-US has the parent en and
            // opens eSettings.chm.
            string cultureName = Thread.CurrentThread.CurrentUICulture.Parent.Name;
            string startupPath = Application.StartupPath;
            try
            {
                /*
                 * Use the culture name to figure out which help file to open.
                 */
                String filename = startupPath;
                // A null or "en" parent falls back to the file without a suffix.
                if ((cultureName == null) || cultureName.Equals("en")) filename = String.Format("{0}\\{1}.chm", filename, "eSettings");
                else filename = String.Format("{0}\\{1}-{2}.chm", filename, "eSettings", cultureName);
                // The .chm file is opened through the shell, so whatever application is associated
                // with that file type shows it. Any failure here is caught below and does not
                // reach the caller.
                System.Diagnostics.Process.Start(filename);
            }
            catch
            {
                Console.WriteLine("oops");
            }
        }
        #endregion
        /// <summary>
        /// build buttons for systray page switch
        /// </summary>
        public void buildAppFuncBtns()
        {            
            ImageRadio irb = null;

            // The buttons are added in a fixed order: system info, boot option, security,
            // monitoring. Only the system info button starts checked, and it is the initial
            // lastButton, to match pageState.
            if (this.computer.Features.HaveSystemInfo)
            {                                
                irb = new ImageRadio();
                irb.DisabledImage = eSettingsPageSwitchResources.SysInfo_D;
                irb.HoveredImage = eSettingsPageSwitchResources.SysInfo_H;
                irb.NormalImage = eSettingsPageSwitchResources.SysInfo_N;
                irb.PressedImage = eSettingsPageSwitchResources.SysInfo_P;
                // The check is set before the handler is attached, so building the buttons does
                // not call EnterPage.
                irb.Checked = true;
                irb.CheckedChanged += new EventHandler(sysinfo_CheckedChanged);
                irb.Disposed += new EventHandler(appFuncBtn_Disposed);
                irb.Text = Alririo.Empowering.eSettings.Presenter.Resources.PageSwitchStringsResources.SystemInformation;
                irb.TextVisiable = true;

                this.appFuncBtns.Add(irb);
                this.lastButton = irb;
                this.sysInfoButton = irb;
            }

            if (this.computer.Features.HaveBootOption)
            {                
                irb = new ImageRadio();
                irb.DisabledImage = eSettingsPageSwitchResources.BootOptions_D;
                irb.HoveredImage = eSettingsPageSwitchResources.BootOptions_H;
                irb.NormalImage = eSettingsPageSwitchResources.BootOptions_N;
                irb.PressedImage = eSettingsPageSwitchResources.BootOptions_P;
                irb.CheckedChanged += new EventHandler(bootOpt_CheckedChanged);
                irb.Disposed += new EventHandler(appFuncBtn_Disposed);
                irb.Text = Alririo.Empowering.eSettings.Presenter.Resources.PageSwitchStringsResources.BootOption;
                irb.TextVisiable = true;

                this.appFuncBtns.Add(irb);
                this.bootOptButton = irb;
            }

            if (this.computer.Features.HaveSecurity)
            {                
                irb = new ImageRadio();
                irb.DisabledImage = eSettingsPageSwitchResources.Security_D;
                irb.HoveredImage = eSettingsPageSwitchResources.Security_H;
                irb.NormalImage = eSettingsPageSwitchResources.Security_N;
                irb.PressedImage = eSettingsPageSwitchResources.Security_P;
                irb.CheckedChanged += new EventHandler(security_CheckedChanged);
                irb.Disposed += new EventHandler(appFuncBtn_Disposed);
                irb.Text = Alririo.Empowering.eSettings.Presenter.Resources.PageSwitchStringsResources.BiosPassword;
                irb.TextVisiable = true;

                this.appFuncBtns.Add(irb);
                this.securityButton = irb;
            }

            if (this.computer.Features.HaveMonitoring)
            {                
                irb = new ImageRadio();
                irb.DisabledImage = eSettingsPageSwitchResources.Monitoring_D;
                irb.HoveredImage = eSettingsPageSwitchResources.Monitoring_H;
                irb.NormalImage = eSettingsPageSwitchResources.Monitoring_N;
                irb.PressedImage = eSettingsPageSwitchResources.Monitoring_P;
                irb.CheckedChanged += new EventHandler(monitoring_CheckedChanged);
                irb.Disposed += new EventHandler(appFuncBtn_Disposed);
                irb.Text = Alririo.Empowering.eSettings.Presenter.Resources.PageSwitchStringsResources.Monitoring;
                irb.TextVisiable = true;

                this.appFuncBtns.Add(irb);
                this.monitoringButton = irb;
            }
        }

        /// <summary>
        /// change page to monitoring page event handler
        /// </summary>
        /// <param name="sender">event source</param>
        /// <param name="e">event args</param>
        private void monitoring_CheckedChanged(object sender, EventArgs e)
        {
            if (monitoringButton.Checked)
            {
                EnterPage(ESettingsPage.Monitoring);
                // lastButton is only updated after a switch succeeds, so the rollback in the
                // restricted handlers always returns to a page that was actually shown.
                lastButton = monitoringButton;
            }
        }

        /// <summary>
        /// change page to security page event handler
        /// </summary>
        /// <param name="sender">event source</param>
        /// <param name="e">event args</param>
        private void security_CheckedChanged(object sender, EventArgs e)
        {
            if (securityButton.Checked)
            {
                // The security page is refused while the machine is centrally managed. In that
                // case the selection is rolled back to the previous button instead of switching.
                if(!computer.LanscopeManaged)
                {
                    EnterPage(ESettingsPage.BiosPassword);
                    lastButton = securityButton;
                }
                else
                {
                    lanscopeWarn();
                    // Unchecking fires this handler again, but Checked is then false, so it does
                    // nothing. Rechecking lastButton fires that button's handler, whose EnterPage
                    // call asks for the page already in pageState and so changes nothing; the old
                    // page stays shown.
                    securityButton.Checked = false;
                    lastButton.Checked = true;
                }
            }
        }

        /// <summary>
        /// change page to boot opt page event handler
        /// </summary>
        /// <param name="sender">event source</param>
        /// <param name="e">event args</param>
        private void bootOpt_CheckedChanged(object sender, EventArgs e)
        {
            if (bootOptButton.Checked)
            {
                // The boot option page is refused while the machine is centrally managed, in the
                // same way as the security page.
                if (!computer.LanscopeManaged)
                {
                    EnterPage(ESettingsPage.BootOption);
                    lastButton = bootOptButton;
                }
                else
                {
                    lanscopeWarn();
                    // Same rollback as for the security button: the rejected button is unchecked
                    // and the previous button is rechecked, and the resulting EnterPage call is a
                    // no-op because pageState did not change.
                    bootOptButton.Checked = false;
                    lastButton.Checked = true;
                }
            }
        }

        /// <summary>
        /// change page to sysInfo page event handler
        /// </summary>
        /// <param name="sender">event source</param>
        /// <param name="e">event args</param>
        private void sysinfo_CheckedChanged(object sender, EventArgs e)
        {
            if (sysInfoButton.Checked)
            {
                EnterPage(ESettingsPage.SystemInfo);
                lastButton = sysInfoButton;
            }
        }

        /// <summary>
        /// systray page switch button dispose event handler
        /// </summary>
        /// <param name="sender">event source</param>
        /// <param name="e">event args</param>
        private void appFuncBtn_Disposed(object sender, EventArgs e)
        {
            // A disposed button leaves the list, so its count drops below viewCount and the next
            // read of AppFuncBtns builds a fresh full set of buttons.
            this.appFuncBtns.Remove(sender);
        }

        /// <summary>
        /// loads page with requested ESettingsPage state for the first time
        /// </summary>
        /// <param name="page">the page which page to load</param>
        private void loadPage(ESettingsPage page)
        {
            switch (page)
            {
                case ESettingsPage.BootOption:
                    if (!bootOptViewLoaded)
                    {
                        mainView.LoadPage(BootOptView.ControlObject);
                        bootOptViewLoaded = true;
                    }
                    break;
                case ESettingsPage.BiosPassword:
                    if (!securityViewLoaded)
                    {
                        mainView.LoadPage(SecurityView.ControlObject);
                        securityViewLoaded = true;
                    }
                    break;
                case ESettingsPage.SystemInfo:
                    if (!sysInfoViewLoaded)
                    {
                        mainView.LoadPage(SysInfoView.ControlObject);
                        sysInfoViewLoaded = true;
                    }
                    break;
                case ESettingsPage.Monitoring:
                    if (!monitoringViewLoaded)
                    {
                        mainView.LoadPage(MonitoringView.ControlObject);
                        monitoringViewLoaded = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// change to page requested by ESettingsPage
        /// </summary>
        /// <param name="page">the page to be entered</param>
        private void EnterPage(ESettingsPage page)
        {
            // Entering the page already shown is a no-op. The button rollbacks in the handlers
            // rely on this to restore the previous selection without reloading or hiding anything.
            if (pageState != page)
            {
                // The control must be added to the main view before it is made visible. loadPage
                // adds each view only once, while its loaded flag is false.
                loadPage(page);
                switch (page)
                {
                    case ESettingsPage.BootOption:
                        BootOptView.ControlObject.Visible = true;
                        break;
                    case ESettingsPage.BiosPassword:
                        SecurityView.ControlObject.Visible = true;
                        break;
                    case ESettingsPage.SystemInfo:
                        SysInfoView.ControlObject.Visible = true;
                        break;
                    case ESettingsPage.Monitoring:
                        MonitoringView.ControlObject.Visible = true;
                        break;
                    default:
                        SysInfoView.ControlObject.Visible = true;
                        break;
                }
                // The new page is shown before the old one is hidden, so the area is never left
                // without a visible page. pageState still names the old page at this point, and is
                // updated only afterwards.
                leavePage(pageState);
                pageState = page;
            }
        }

        /// <summary>
        /// leave page requested by ESettingsPage
        /// </summary>
        /// <param name="page">the object to be left</param>
        private void leavePage(ESettingsPage page)
        {
            switch (page)
            {
                case ESettingsPage.BootOption:
                    // Reading the view property here recreates the view if it was disposed. A page
                    // that was left after being disposed would therefore be built again just to be
                    // hidden.
                    BootOptView.ControlObject.Hide();
                    break;
                case ESettingsPage.BiosPassword:
                    SecurityView.ControlObject.Hide();
                    break;
                case ESettingsPage.SystemInfo:
                    SysInfoView.ControlObject.Hide();
                    break;
                case ESettingsPage.Monitoring:
                    MonitoringView.ControlObject.Hide();
                    break;
            }
        }

        #region IDisposable Members

        /// <summary>
        /// dispose instance of presenter
        /// </summary>
        public void Dispose()
        {
            // The presenter disposes the computer model passed to its constructor, so the caller
            // must not use that model afterwards. The cast requires the model to implement
            // IDisposable.
            if (this.computer != null) ((IDisposable)computer).Dispose();
            // Only the monitoring presenter is disposed here; the other page presenters are only
            // replaced when their views are recreated.
            if (monitoringPresenter != null) monitoringPresenter.Dispose();
        }

        #endregion

        /// <summary>
        /// call main view to show lanscope warning dialog
        /// </summary>
        public void lanscopeWarn()
        {
            // The main view must be attached first, since the warning is shown through it.
            this.mainView.LanscopeWarn();
        }

        /// <summary>
        /// called when main view detects a lanscope change
        /// </summary>
        /// <param name="sender">event source</param>
        /// <param name="ev">data of event</param>
        private void mainView_LanscopeStateChange(object sender, Alririo.Empowering.eSettings.Interfaces.Main.LanscopeHandler.LanscopeStateEventArgs ev)
        {
            logger.Info(string.Format("Lanscope change detected, setting to {0}", ev.IsManaged));
            // The new state is stored on the model before anything else, so the button handlers
            // below read the updated LanscopeManaged value.
            this.computer.LanscopeManaged = ev.IsManaged;
            // handle lanscope change if current page on boot opt
            if (bootOptButton != null && bootOptButton.Checked)
            {
                logger.Info("At boot opt page");
                if (!computer.LanscopeManaged)
                {
                    logger.Info("not managed");
                    // When the machine is no longer managed, the boot option page is entered
                    // again. EnterPage returns at once if pageState already says BootOption.
                    EnterPage(ESettingsPage.BootOption);
                    lastButton = bootOptButton;
                }
                else
                {
                    lanscopeWarn();
                    // On becoming managed while the boot option page is checked, the selection
                    // moves to the system info button, not to lastButton. Its handler then makes
                    // the system info page visible and hides the boot option page.
                    bootOptButton.Checked = false;
                    sysInfoButton.Checked = true;
                }
            }
        }
    }
}
