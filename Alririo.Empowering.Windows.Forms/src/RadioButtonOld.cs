/*
 * Draws a radio button entirely by hand. It fills the background, picks one of eight glyph images
 * from Checked, Enabled and a pressed/hover/normal state, and draws the text to the right of the
 * glyph. Mouse and focus overrides set that state field and call Refresh so OnPaint draws the new
 * image. Text, font and size changes recompute the control's size through AutoCalculateSize when
 * AutoResize is on. Each paint takes its brushes from the cache's GetSolidBrush and hands them
 * back with ReturnSolidBrush.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Alririo.Empowering.DrawingTools;
namespace Alririo.Empowering.Windows.Forms
{
	/// <summary>
	///  RadioButtonOld
	/// </summary>
	[ToolboxBitmap(typeof(System.Windows.Forms.RadioButton))]
	public class RadioButtonOld : RadioButton
	{
		/// <summary>
		/// Setting true resizes and repaints at once; setting false keeps whatever size the control
		/// has.
		/// </summary>
		[Category("AlririoEmpowering")]
		public bool AutoResize
		{
			get { return m_bAutoResize; }
			set
			{
				m_bAutoResize = value;
				if (m_bAutoResize)
				{
					AutoCalculateSize(); 
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Width is measured text width plus the RadioButtonN glyph width plus textOffset plus 1,
		/// and height is text height plus twice m_nTextMargin. For example, a 40x14 text and a
		/// 13-pixel glyph give 40+13+6+1 = 60 by 14+4 = 18.
		/// </summary>
		protected void AutoCalculateSize()
		{
			if (m_bAutoResize == false)
			{
				return;
			}

			// Reading Handle creates the window handle if it does not exist yet.
			Graphics g = System.Drawing.Graphics.FromHwnd(this.Handle);
			SizeF actualText = g.MeasureString(Text, Font);
			Size newSize = actualText.ToSize();
			newSize.Width = actualText.ToSize().Width + Resources.RadioButton.RadioButtonN.Width + textOffset + 1;
			newSize.Height = newSize.Height + 2 * m_nTextMargin;
			g.Dispose();

			// Assigning Size raises OnSizeChanged, which calls back into this method; the equality
			// check ends that loop once the size matches.
			if (!(newSize.Equals(Size)))
			{
				Size = new Size(newSize.Width, newSize.Height);
			}
		}

		#region Field
		/// <summary>
		/// Gap in pixels between glyph and text, used both when sizing and when painting.
		/// </summary>
		private int textOffset = 6;
		private int m_nTextMargin = 2;
		private bool m_bAutoResize = false;
		/// <summary>
		/// Used when the state of 'RadioButtonOld ' is changed.
		/// </summary>
		private RadioButtonState _radioButtonState = RadioButtonState.Normal;
		private Color enabledTextColor = Color.FromArgb(3, 62, 104);
		private Color disabledTextColor = Color.FromArgb(155, 155, 155);

		private Alririo.Empowering.Windows.Forms.Cache.AllocatorSingleton allocator = null;
		#endregion /* #region */

		/// <summary>
		/// UserPaint makes OnPaint draw the whole control, so the base radio button look never
		/// shows.
		/// </summary>
		public RadioButtonOld()
		{
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, false);
			radioBtnInstance++;

			allocator = Alririo.Empowering.Windows.Forms.Cache.AllocatorSingleton.CacheAllocator;
			Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
			ForeColor = enabledTextColor;
			BackColor = Color.FromArgb(194, 207, 218);
		}

		protected override void Dispose(bool disposing)
		{
			radioBtnInstance--;

			base.Dispose(disposing);
		}

		#region override protected memeber
		protected override void OnPaint(PaintEventArgs e)
		{
			Image resultImg = null;
            SolidBrush brush = null;

			// A transparent control is filled with the parent's back color.
			if (BackColor == Color.Transparent)
			{
                if ((brush = Alririo.Empowering.Windows.Forms.Cache.AllocatorSingleton.GetSolidBrush(this.Parent.BackColor)) != null)
				    e.Graphics.FillRectangle(brush, e.ClipRectangle);
			}
			else
			{
                if ((brush = Alririo.Empowering.Windows.Forms.Cache.AllocatorSingleton.GetSolidBrush(this.BackColor)) != null)
					e.Graphics.FillRectangle(brush, e.ClipRectangle);
			}

            Alririo.Empowering.Windows.Forms.Cache.AllocatorSingleton.ReturnSolidBrush(brush);


			// A disabled button ignores the hover/pressed state and always shows its disabled
			// image.
			if (Checked)
			{
				if (!Enabled)
				{
					resultImg = Resources.RadioButton.RadioButtonD;
				}
				else
				{
					switch (_radioButtonState)
					{
						case RadioButtonState.Normal:
							resultImg = Resources.RadioButton.RadioButtonN;
							break;
						case RadioButtonState.Pressed:
							resultImg = Resources.RadioButton.RadioButtonP;
							break;
						case RadioButtonState.Hover:
							resultImg = Resources.RadioButton.RadioButtonH;
							break;
					}
				}
			}
			else
			{
				if (!Enabled)
				{
					resultImg = Resources.RadioButton.UnRadioButtonD;
				}
				else
				{
					switch (_radioButtonState)
					{
						case RadioButtonState.Normal:
							resultImg = Resources.RadioButton.UnRadioButtonN;
							break;
						case RadioButtonState.Pressed:
							resultImg = Resources.RadioButton.UnRadioButtonP;
							break;
						case RadioButtonState.Hover:
							resultImg = Resources.RadioButton.UnRadioButtonH;
							break;
					}
				}
			}
			// The glyph sits at the left edge, centred vertically with integer division: Height 18
			// and a 13-pixel image give y = 2.
			e.Graphics.DrawImage(resultImg, 0, (Height - resultImg.Height) / 2, resultImg.Width, resultImg.Height);
            StringFormat stringFormat = Drawing.GetStringFormat(TextAlign);
			// Text color comes from the two fixed color fields, not from ForeColor.
			SolidBrush textBrush = this.Enabled ? Alririo.Empowering.Windows.Forms.Cache.AllocatorSingleton.GetSolidBrush(enabledTextColor) : Alririo.Empowering.Windows.Forms.Cache.AllocatorSingleton.GetSolidBrush(disabledTextColor);
			// The text box starts just after the glyph and gap and takes the rest of the width.
			e.Graphics.DrawString(Text, Font, textBrush,
			  new Rectangle(resultImg.Width + textOffset, 0, Width - resultImg.Width - textOffset, Height),
			  stringFormat);
			stringFormat.Dispose();
            
            /* Return solidBrush */
            Alririo.Empowering.Windows.Forms.Cache.AllocatorSingleton.ReturnSolidBrush(textBrush);
		}

		/// <summary>
		/// Keyboard focus uses the same hover look as the mouse.
		/// </summary>
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			_radioButtonState = RadioButtonState.Hover;
			Refresh();
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
			_radioButtonState = RadioButtonState.Normal;
			Refresh();
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			AutoCalculateSize();
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			AutoCalculateSize();
		}

		/// <summary>
		/// With AutoResize on, any outside size change is put back to the measured size.
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			if (m_bAutoResize)
			{
				AutoCalculateSize();
			}
		}

		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged(e);
			Refresh();
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
			_radioButtonState = RadioButtonState.Hover;
			Refresh();
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
			_radioButtonState = RadioButtonState.Normal;
			Refresh();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			_radioButtonState = RadioButtonState.Pressed;
			Refresh();
		}

		/// <summary>
		/// Releasing the button returns to Normal, not Hover, even while the pointer is still over
		/// the control.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			_radioButtonState = RadioButtonState.Normal;
			Refresh();
		}
		#endregion /* override protected method */

		#region private method
		enum RadioButtonState
		{
			Pressed,
			Hover,
			Normal
		};

		/// <summary>
		/// Raised by each constructor call and lowered by each Dispose(bool) call.
		/// </summary>
		static int radioBtnInstance = 0;
		#endregion
	}
}
