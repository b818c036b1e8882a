/*
 * Callback type for OnMemoryUpdate, carrying a single enable flag.
 */
namespace Alririo.Empowering.eSettings.Interfaces.Monitor
{
    public delegate void MemoryUpdateHandler(bool enable);
}
