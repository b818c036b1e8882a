/*
 * Names six monitoring pages, numbered 0 to 5 in order.
 */
namespace Alririo.Empowering.eSettings.Interfaces.Monitor
{
    public enum MonitorPage
    {
        SUMMARY,
        TEMPERATURE,
        FANSPEED,
        HD,
        MEMORY,
        NETWORK
    }
}
