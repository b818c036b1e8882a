namespace Alririo.Empowering.eSettings.Interfaces.SysInfo
{
    /// <summary>
    /// Presenter of the System Information page.
    /// </summary>
    public interface ISysInfoPresenter
    {
        void OnViewConnectionsRequest();
        void OnAssetTagSetRequest();
    }
}
