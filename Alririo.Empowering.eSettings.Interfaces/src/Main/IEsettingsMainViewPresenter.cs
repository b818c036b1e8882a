using System;
using System.Drawing;
using Alririo.Empowering.Windows.Forms;

namespace Alririo.Empowering.eSettings.Interfaces.Main
{
    /// <summary>
    /// One entry for each page the main window can load.
    /// </summary>
    public enum ESettingsPage
    {
        BootOption,
        Monitoring,
        BiosPassword,
        SystemInfo
    }

    /// <summary>
    ///    UI Behavior
    /// </summary>
    public interface IEsettingsMainViewPresenter : IDisposable
    {
        /// <summary>
        ///    Attach the view to the presenter
        /// </summary>
        /// <param name="v">
        ///     The view
        /// </param>
        void AttachView(IMainView v);

        /// <summary>
        /// Attach the view factory to the presenter
        /// </summary>
        /// <param name="vf">
        ///     The view factory
        /// </param>
        void AttachViewFactory(IViewFactory vf);

        /// <summary>
        /// An untyped ArrayList, so the element type of the function buttons is not checked at
        /// compile time.
        /// </summary>
        System.Collections.ArrayList AppFuncBtns { get; }
        AlphaImageList AppHoverImage { get; }
        /// <summary>
        /// The interval between frames of AppHoverImage.
        /// </summary>
        int AppHoverImageInterval { get; }
        Image AppHoverTextImage { get; }
        Image AppFormImage { get; }
        Image AppFormTextImage { get; }
        void LaunchHelp();
    }
}
