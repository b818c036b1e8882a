using System.Windows.Forms;

namespace Alririo.Empowering.eSettings.Interfaces.Main
{
    /// <summary>
    ///    Gui functions supported by the main view
    /// </summary>
    public interface IMainView
    {
        /// <summary>
        /// Takes the page's ControlObject and shows it in the main window.
        /// </summary>
        void LoadPage(Control control);
        void LanscopeWarn();
        event LanscopeHandler.LanscopeEventHandler LanscopeStateChange;
    }
}
