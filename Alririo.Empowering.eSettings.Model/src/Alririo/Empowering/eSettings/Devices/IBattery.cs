namespace Alririo.Empowering.eSettings.Devices
{
    /// <summary>
    /// Internal battery information interface.
    /// </summary>
    public interface IBattery
    {
        /// <summary>
        /// Description of capacity for this battery.
        /// </summary>
        string Capacity { get; }

        /// <summary>
        /// Battery chemistry.
        /// </summary>
        string Chemistry { get; }
    }
}
