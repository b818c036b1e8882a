/*
 * Abstracts a modal dialog with a visibility check, a DialogResult-returning display and items
 * added as StringCollection entries.
 */
using System.Collections.Specialized;
using System.Windows.Forms;

namespace Alririo.Empowering.Framework.Presenter
{
	public interface IAboutView
	{
		bool Visible
		{
			get;
		}

		DialogResult ShowDialog();

		void AddItem(StringCollection stringcollection);
	}
}
