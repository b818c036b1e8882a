/*
 * Callback type for TemperatureThresholdChanged, carrying an index and a new threshold.
 */
namespace Alririo.Empowering.eSettings.Interfaces.Monitor
{
    public delegate void ThresholdHandler(int index, int threshold);
}
