/*
 * Builds each settings page view. Only the main view is tied to a presenter, passed in as an
 * argument; the monitoring, boot option, system info and security views are created without one.
 */
using Alririo.Empowering.eSettings.Interfaces.Main;
using Alririo.Empowering.eSettings.Interfaces.Monitor;
using Alririo.Empowering.eSettings.Interfaces.BootOption;
using Alririo.Empowering.eSettings.Interfaces.SysInfo;
using Alririo.Empowering.eSettings.Interfaces.Security;

namespace Alririo.Empowering.eSettings.Interfaces
{
    /// <summary>
    /// View Factory Interface
    /// </summary>
    public interface IViewFactory
    {
        IMainView GetMainView(IEsettingsMainViewPresenter p);
        IMonitoringView GetMonitoringView();
        IBootOptionView GetBootOptionView();
        ISysInfoView GetSysInfoView();
        ISecurityView GetSecurityView();
    }
}
