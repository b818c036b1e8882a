using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alririo.Empowering.Windows.Forms
{
	/// <summary>
	/// One of the four number fields of IPAddress: takes up to three digits (0-255) and asks the
	/// owner to move the focus on '.', on a full field, and on arrow/backspace at its edges.
	/// </summary>
	[System.ComponentModel.ToolboxItem(false)]
	public class FieldControl : System.Windows.Forms.TextBox
	{
		private const int MaxValue = 255;

		internal event FocusChangedHandler FocusChangedEvent;

		public FieldControl()
		{
			this.BorderStyle = BorderStyle.None;
			this.MaxLength = 3;
			this.TextAlign = HorizontalAlignment.Center;
			this.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
		}

		private bool RaiseFocusChanged(FocusChangedDirection direction, SelectionType selectionType)
		{
			if (FocusChangedEvent != null)
				return FocusChangedEvent(this, direction, selectionType);
			return false;
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Left:
					if (SelectionStart == 0 && SelectionLength == 0)
						e.Handled = RaiseFocusChanged(FocusChangedDirection.Previous, SelectionType.None);
					break;
				case Keys.Right:
					if (SelectionStart == TextLength)
						e.Handled = RaiseFocusChanged(FocusChangedDirection.Next, SelectionType.None);
					break;
				case Keys.Back:
					if (SelectionStart == 0 && SelectionLength == 0)
						e.Handled = RaiseFocusChanged(FocusChangedDirection.Previous, SelectionType.Delete);
					break;
			}
			base.OnKeyDown(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if (e.KeyChar == '.')
			{
				// A dot in an empty field stays here, as in the Windows IP control.
				if (TextLength > 0 && SelectionLength == 0)
					RaiseFocusChanged(FocusChangedDirection.Next, SelectionType.All);
				e.Handled = true;
			}
			else if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
			{
				e.Handled = true;
			}
			base.OnKeyPress(e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			int value;
			if (TextLength > 0 && int.TryParse(Text, out value) && value > MaxValue)
			{
				Text = MaxValue.ToString();
				SelectionStart = TextLength;
			}
			base.OnTextChanged(e);
			// A full field hands the focus on to the next one.
			if (Focused && TextLength == MaxLength && SelectionStart == TextLength)
				RaiseFocusChanged(FocusChangedDirection.Next, SelectionType.All);
		}
	}
}
