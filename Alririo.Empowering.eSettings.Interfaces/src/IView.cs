using System.Windows.Forms;

namespace Alririo.Empowering.eSettings.Interfaces
{
    /// <summary>
    /// View interface
    /// </summary>
    public interface IView
    {
        /// <summary>
        /// The C# UI control object (e.g. windows form) of the view
        /// </summary>
        Control ControlObject { get; }
    }
}
