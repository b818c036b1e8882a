using System.Windows.Forms;

namespace Alririo.Empowering.Framework.Presenter
{
	/// <summary>
	/// Asks for the framework password before a protected plug-in opens; OK means it was right.
	/// </summary>
	public interface INeedPasswordView
	{
		bool Visible
		{
			get;
		}

		DialogResult ShowDialog(IWin32Window owner);
	}
}
