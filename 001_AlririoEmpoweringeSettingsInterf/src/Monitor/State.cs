namespace Alririo.Empowering.eSettings.Interfaces.Monitor
{
    /// <summary>
    /// Only two states exist, so anything not NORMAL is shown as ERROR.
    /// </summary>
    public enum State
    {
        NORMAL,
        ERROR
    }
}
