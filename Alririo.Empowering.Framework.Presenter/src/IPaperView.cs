/*
 * Abstracts a window that is shown, hidden or closed, raises Closed, and exposes its Form, mask
 * color and background bitmap.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alririo.Empowering.Framework.Presenter
{
	public interface IPaperView
	{
		event EventHandler Closed;

		void Show();

		void Close();

		void Hide();

		void SetMaskColor(Color c);

		Form GetPaperForm();

		void SetBackgroundImg(Bitmap Img);
	}
}
