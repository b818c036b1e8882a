/*
 * Callback type behind IMonitoringView.DisplayHddChanged, passing the chosen drive index.
 */
namespace Alririo.Empowering.eSettings.Interfaces.Monitor
{
    public delegate void HdSelectionHandler(int index);
}
