using System;

namespace Alririo.Empowering.eSettings.Interfaces.Monitor
{
    /// <summary>
    /// Presenter of the Monitoring page; kept across page switches and given each new view.
    /// </summary>
    public interface IMonitoringPresenter : IDisposable
    {
        void AttachView(IMonitoringView view);
    }
}
