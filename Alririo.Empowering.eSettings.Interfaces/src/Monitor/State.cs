namespace Alririo.Empowering.eSettings.Interfaces.Monitor
{
    /// <summary>
    /// Only two states exist, so anything not Normal (UnAvailable too) is shown as Error.
    /// </summary>
    public enum State
    {
        Normal,
        Error,
        UnAvailable = Error
    }
}
