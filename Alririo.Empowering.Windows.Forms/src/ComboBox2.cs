using System;
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.DrawingTools;

namespace Alririo.Empowering.Windows.Forms
{
	/// <summary>
	/// The combo box in its second look: a left cap with top and bottom edges, and its own drop
	/// button images.
	/// </summary>
	[ToolboxBitmap(typeof(System.Windows.Forms.ComboBox))]
	public class ComboBox2 : ComboBox
	{
		// Normal and disabled: left, top, bottom. Buttons: normal, hover, pressed, disabled.
		private static Bitmap[] normalImages = null;
		private static Bitmap[] disabledImages = null;
		private static Bitmap[] buttonImages = null;

		private static void LoadImages()
		{
			if (normalImages == null)
			{
				normalImages = new Bitmap[] { Drawing.preRender(ComboBox2Res.BG_NL), Drawing.preRender(ComboBox2Res.BG_NT), Drawing.preRender(ComboBox2Res.BG_NB) };
				disabledImages = new Bitmap[] { Drawing.preRender(ComboBox2Res.BG_DL), Drawing.preRender(ComboBox2Res.BG_DT), Drawing.preRender(ComboBox2Res.BG_DB) };
				buttonImages = new Bitmap[] { Drawing.preRender(ComboBox2Res.BTN_N), Drawing.preRender(ComboBox2Res.BTN_H), Drawing.preRender(ComboBox2Res.BTN_P), Drawing.preRender(ComboBox2Res.BTN_D) };
			}
		}

		protected override Rectangle DrawBox(Graphics g)
		{
			LoadImages();
			int state = DrawState;
			Bitmap[] pieces = this.Enabled ? normalImages : disabledImages;
			Bitmap button = buttonImages[state];
			int height = this.Height;

			g.DrawImage(pieces[0], 0, 0, pieces[0].Width, height);
			Drawing.DrawTexture(g, new Rectangle(pieces[0].Width, 0, this.Width - pieces[0].Width, pieces[1].Height), pieces[1]);
			Drawing.DrawTexture(g, new Rectangle(pieces[0].Width, height - pieces[2].Height, this.Width - pieces[0].Width, pieces[2].Height), pieces[2]);
			Rectangle buttonRect = new Rectangle(this.Width - button.Width, (height - button.Height) / 2, button.Width, button.Height);
			g.DrawImage(button, buttonRect);
			return new Rectangle(pieces[0].Width + 2, 0, buttonRect.Left - pieces[0].Width - 2, height);
		}
	}
}
