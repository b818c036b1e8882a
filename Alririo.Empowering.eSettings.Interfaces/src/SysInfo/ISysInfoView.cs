/*
 * Defines a system information screen. Rows are given through ClearData, AddData with a label,
 * value and font, and ShowData. The view reports page switches through OnSwitchPage, asset tag
 * requests through SetAssetTag, and connection requests through OnViewConnections. EditAssetTag
 * returns the entered text, while AssetTag only accepts a value.
 */
using System;
using System.Drawing;

namespace Alririo.Empowering.eSettings.Interfaces.SysInfo
{
    public delegate void ViewConnectionsHandler();
    public delegate void SetAssetTagHandler();
    public delegate void SwitchPageEvent(object sender, PageSwitchEventArgs args);

    public enum SysInfoPages
    {
        Summary,
        ProcessorPage,
        MemoryPage,
        MbBios,
        VideoPage,
        AudioPage,
        NetworkPage
    }

    public interface ISysInfoView : IView
    {
        string AssetTag { set; }
        event SetAssetTagHandler SetAssetTag;

        bool AssetTagEnable { get; set; }
        bool AssetTagEditEnabledAlways { get; set; }
        event SwitchPageEvent OnSwitchPage;

        void ClearData();
        void AddData(string item, string value, Font style);
        void ShowData();
        event EventHandler Disposed;
        event EventHandler VisibleChanged;
        bool Visible { get; }
        event ViewConnectionsHandler OnViewConnections;
        string EditAssetTag();
        bool ShowRetryMessage(string messageString, string titleString);
    }
}
