/*
 * Abstracts a dialog shown modally over a given owner, with Visible and Disposing checks.
 */
using System.Windows.Forms;

namespace Alririo.Empowering.Framework.Presenter
{
	public interface IPrivilegeErrView
	{
		bool Visible
		{
			get;
		}

		bool Disposing
		{
			get;
		}

		DialogResult ShowDialog(IWin32Window owner);

		void Close();
	}
}
