namespace Alririo.Empowering.eSettings.Interfaces.Computer
{
    /// <summary>
    /// Presenter of the Security (BIOS password) page; it drives the page through the view's events.
    /// </summary>
    public interface ISecurityPresenter
    {
    }
}
