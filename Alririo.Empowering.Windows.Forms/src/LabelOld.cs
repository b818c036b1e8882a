/*
 * Draws a label entirely in its own paint handler: it fills the background, puts up to two
 * 16-pixel icons at the left, draws the text after them and can add a textured line to the right
 * of the text. ImageCount, capped at 2, sets how many icons are drawn and how far the text is
 * pushed right. Image supplies the first icon and Image2 the second. The constructor turns on user
 * painting and sets the default font, colours and middle-left alignment that OnPaint reads.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Drawing.Text;
using Alririo.Empowering.DrawingTools;

namespace Alririo.Empowering.Windows.Forms
{
	[ToolboxBitmap(typeof(System.Windows.Forms.Label))]
	public class LabelOld:System.Windows.Forms.Label
	{
		/// <summary>
		/// Second icon, drawn only when ImageCount is 2.
		/// </summary>
		System.Drawing.Image image2= null;
		int imageCount = 0;
		bool drawLine = false;
		/// <summary>
		/// Text colour used while the label is disabled.
		/// </summary>
		private Color disabledTextColor = Color.FromArgb(155, 155, 155);
		public LabelOld()
		{

			// With UserPaint the framework leaves all drawing to OnPaint, and AllPaintingInWmPaint
			// stops a separate background erase before it.
			SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
			this.ForeColor = Color.FromArgb(3, 62, 104);
			this.BackColor = Color.FromArgb(194, 207, 218);
			this.TextAlign = ContentAlignment.MiddleLeft;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			int textX = 0, textY = 0;
			int imageHeight = 16;
			int imageWidth = 16;
			int imageHorizontalMargin = 3;

			// A transparent background is imitated by filling with the parent's colour, so a
			// transparent label must have a parent when it paints.
			if(this.BackColor == Color.Transparent)
				e.Graphics.FillRectangle(new SolidBrush(this.Parent.BackColor), e.ClipRectangle);
			else
				e.Graphics.FillRectangle(new SolidBrush(this.BackColor), e.ClipRectangle);

			StringFormat sf = new StringFormat();
			sf.Trimming=StringTrimming.None;
			switch(this.TextAlign)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.BottomLeft:
					sf.Alignment = StringAlignment.Near;
					break;
				case ContentAlignment.TopCenter:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.BottomCenter:
					sf.Alignment = StringAlignment.Center;
					break;
				case ContentAlignment.TopRight:
				case ContentAlignment.MiddleRight:
				case ContentAlignment.BottomRight:
					sf.Alignment = StringAlignment.Far;
					break;
			}
			// textY only positions the icons; the text is placed by LineAlignment over the full
			// height. With a height of 30 and middle alignment, textY is (30-16)/2 = 7. At a
			// height of 16 or less it stays 0.
			switch(this.TextAlign)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.TopCenter:
				case ContentAlignment.TopRight:
					sf.LineAlignment = StringAlignment.Near;
					textY = ClientRectangle.Top;
					break;
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.MiddleRight:
					sf.LineAlignment = StringAlignment.Center;
					if(this.ClientRectangle.Height > imageHeight)
						textY = (this.ClientRectangle.Height - imageHeight)/2;
					break;
				case ContentAlignment.BottomLeft:
				case ContentAlignment.BottomCenter:
				case ContentAlignment.BottomRight:
					sf.LineAlignment = StringAlignment.Far;
					if(this.ClientRectangle.Height > imageHeight)
						textY = (this.ClientRectangle.Height - imageHeight);
					break;
			}
			if(imageCount > 0 && Image != null)
			{
				textX += this.ClientRectangle.Left + imageHorizontalMargin;
				e.Graphics.DrawImage(Image,textX,textY, imageWidth, imageHeight);
			}
			if(imageCount > 1 && Image2 != null)
			{
				// With Left at 0, the second icon starts at 3+16+3 = 22.
				textX = this.ClientRectangle.Left + imageHorizontalMargin + imageWidth + imageHorizontalMargin;
				e.Graphics.DrawImage(Image2,textX,textY, imageWidth, imageHeight);
			}

			// The text offset follows the count, not whether the images are set. With ImageCount 2
			// it is 0 + 2*(16+3) + 6 = 44.
			if(imageCount != 0)
				textX = this.ClientRectangle.Left + imageCount*(imageWidth+imageHorizontalMargin) + 6;

			RectangleF textRec = new RectangleF(textX, this.ClientRectangle.Top,
                                                this.ClientSize.Width - textX, this.ClientRectangle.Height);

			Brush textColor = new SolidBrush(this.Enabled ? this.ForeColor : disabledTextColor);
			e.Graphics.DrawString(Text, Font, textColor, textRec, sf);

			// The line starts where the measured text ends. It sits 4 pixels above the bottom, is
			// 2 pixels high and runs to the right edge.
			if(!AutoSize && drawLine)
			{
				SizeF size;
				Rectangle rec;
				size = e.Graphics.MeasureString(Text,Font);
                textX += (int) Math.Ceiling(size.Width);
				rec = new Rectangle(textX, ClientRectangle.Bottom-4,ClientSize.Width-textX, 2);
				Drawing.DrawTexture(e.Graphics, rec, Resources.Label.Line);
			}
		}


		/// <summary>
		/// Number of images to display, maximum = 2
		/// </summary>
		[Category("AlririoEmpowering")]
		[Description("Number of images to display, maximum = 2")]
		public int ImageCount
		{
			get{return imageCount;}
			// Values above 2 are stored as 2.
			set{if(value > 2)value = 2; imageCount = value;}
		}

		/// <summary>
		/// Write a line behind the visible text
		/// </summary>
		[Category("AlririoEmpowering")]
		[Description("Draw a line after the text")]
		public bool DrawLine
		{
			get{return drawLine;}
			set{drawLine = value;}
		}

		public System.Drawing.Image Image2
		{
			get
			{
				return image2;
			}
			set
			{
				image2 = value;
			}
		}
	}
}
