/*
 * Builds a new eSettings view on every call; only the main view is handed a presenter, the one
 * passed in, while the monitoring, boot option, system information and security views take no
 * arguments.
 */
using Alririo.Empowering.eSettings.Interfaces;
using Alririo.Empowering.eSettings.Interfaces.Main;
using Alririo.Empowering.eSettings.Interfaces.Monitor;
using Alririo.Empowering.eSettings.Interfaces.BootOption;
using Alririo.Empowering.eSettings.Interfaces.SysInfo;
using Alririo.Empowering.eSettings.Interfaces.Security;

namespace Alririo.Empowering.eSettings.Views
{
    /// <summary>
    /// Creates the eSettings views for the main view presenter.
    /// </summary>
    public class ViewFactory : IViewFactory
    {
        /// <summary>
        /// Nothing is cached, so two calls give two separate main views, each bound to the p it was
        /// given.
        /// </summary>
        public IMainView GetMainView(IEsettingsMainViewPresenter p)
        {
            return new MainView(p);
        }

        public IMonitoringView GetMonitoringView()
        {
            return new MonitoringView();
        }

        public IBootOptionView GetBootOptionView()
        {
            return new BootOptionView();
        }

        public ISysInfoView GetSysInfoView()
        {
            return new SysInfoView();
        }

        public ISecurityView GetSecurityView()
        {
            return new SecurityView();
        }
    }
}
