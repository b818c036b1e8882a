using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Alririo.Empowering.Windows.Forms
{
	/// <summary>
	/// Gives a control's window scroll bars the flat look of the theme (comctl32 flat scroll
	/// bars). Needs the window handle, so callers run it once the handle exists.
	/// </summary>
	internal class AlririoScrollBar
	{
		private const int WSB_PROP_VSTYLE = 0x00000100;
		private const int WSB_PROP_HSTYLE = 0x00000200;
		private const int FSB_FLAT_MODE = 2;

		[DllImport("comctl32.dll")]
		private static extern bool InitializeFlatSB(IntPtr hWnd);

		[DllImport("comctl32.dll")]
		private static extern bool FlatSB_SetScrollProp(IntPtr hWnd, int index, IntPtr newValue, bool redraw);

		public static void SetScrollBar(Control control)
		{
			if (control == null || !control.IsHandleCreated)
				return;
			if (InitializeFlatSB(control.Handle))
			{
				FlatSB_SetScrollProp(control.Handle, WSB_PROP_VSTYLE, new IntPtr(FSB_FLAT_MODE), false);
				FlatSB_SetScrollProp(control.Handle, WSB_PROP_HSTYLE, new IntPtr(FSB_FLAT_MODE), true);
			}
		}
	}
}
