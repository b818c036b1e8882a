using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alririo.Empowering.Windows.Forms
{
	/// <summary>
	/// A context menu shown in the owner-drawn ContextMenuForm. Show remembers where the menu was
	/// opened, which the form reads to place itself.
	/// </summary>
	public class ContextMenu : System.Windows.Forms.ContextMenu
	{
		private Point _clickPoint = Point.Empty;
		private ContextMenuForm _form = null;

		public ContextMenu()
		{
		}

		public ContextMenu(MenuItem[] menuItems) : base(menuItems)
		{
		}

		/// <summary>
		/// Opens the menu at pos, given in the client coordinates of control.
		/// </summary>
		public new void Show(Control control, Point pos)
		{
			_clickPoint = control.PointToScreen(pos);
			OnPopup(EventArgs.Empty);
			if (_form == null)
			{
				_form = new ContextMenuForm();
				_form.Menu = this;
			}
			_form.Show();
		}

		/// <summary>
		/// Screen X of the point the menu was opened at.
		/// </summary>
		public int GetClickX()
		{
			return _clickPoint.X;
		}

		/// <summary>
		/// Screen Y of the point the menu was opened at.
		/// </summary>
		public int GetClickY()
		{
			return _clickPoint.Y;
		}

		public Point GetClickPoint()
		{
			return _clickPoint;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && _form != null)
			{
				_form.Dispose();
				_form = null;
			}
			base.Dispose(disposing);
		}
	}
}
