/*
 * A PictureBox made to show what lies behind it: it enables transparent back colors and user
 * painting, and adds an extended window style bit in CreateParams. It skips background painting
 * while BackColor is Transparent, and recreates the handle after every resize or move.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alririo.Empowering.Windows.Forms
{
	/// <summary>
	/// Marked obsolete: System.Windows.Forms.PictureBox is preferred for new code.
	/// </summary>
	[Obsolete("Use System.Windows.Forms.PictureBox instead")]
	[ToolboxBitmap(typeof(PictureBox))]
	public class PictureBox : System.Windows.Forms.PictureBox
	{
		public PictureBox() : base()
		{
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, false);
			this.SetStyle(ControlStyles.DoubleBuffer, true);
			this.Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
			this.BackColor = System.Drawing.Color.Transparent;
		}
		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x00000020;
				return cp;
			}
		}
		
		protected override void OnPaintBackground (System.Windows.Forms.PaintEventArgs pevent)
		{
			if (this.BackColor != System.Drawing.Color.Transparent) {
				base.OnPaintBackground(pevent);
			}
		}
		
		protected override void OnSizeChanged (System.EventArgs e)
		{
			// Neither override calls the base method, so SizeChanged and Move handlers are not
			// raised from here.
			this.RecreateHandle();
		}
		
		protected override void OnMove (System.EventArgs e)
		{
			this.RecreateHandle();
		}
	}
}
