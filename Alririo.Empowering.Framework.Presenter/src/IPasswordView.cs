/*
 * Abstracts a non-modal window with settable window state and start position, plus handle, size
 * and location getters for a transparent form.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Alririo.Empowering.Framework.Presenter
{
	public interface IPasswordView
	{
		FormWindowState WindowState
		{
			get;
			set;
		}

		FormStartPosition StartPosition
		{
			get;
			set;
		}

		bool Visible
		{
			get;
		}

		void Show();

		void Close();

		System.IntPtr GetTransparentFormHandle();

		Size GetTransparentFormSize();

		Point GetTransparentFormLocation();
	}
}
