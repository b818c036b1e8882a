namespace Alririo.Empowering.eSettings.Interfaces.BootOption
{
    /// <summary>
    /// Presenter of the Boot Option page; it drives the page through the view's events.
    /// </summary>
    public interface IBootOptionPresenter
    {
    }
}
