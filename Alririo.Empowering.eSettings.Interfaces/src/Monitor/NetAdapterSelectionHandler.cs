/*
 * Callback type behind IMonitoringView.NetAdapterChanged, passing the chosen adapter index.
 */
namespace Alririo.Empowering.eSettings.Interfaces.Monitor
{
    public delegate void NetAdapterSelectionHandler(int index);
}
