/*
 * Draws a label on a three-part background: left and right cap bitmaps stretched to the control's
 * height, with a solid color filling the space between them, then the base text centered in white
 * bold on top. The bitmaps and the fill color are static. The lazy getters load them on first use,
 * and each constructor reloads them for the current appearance mode.
 */
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Permissions;

namespace Alririo.Empowering.Windows.Forms
{
	[ToolboxBitmap(typeof(System.Windows.Forms.Label))]
	public class ValueLabel : System.Windows.Forms.Label
	{
		static Bitmap backgroundLeft = null;
		static Bitmap backgroundRight = null;
		static Color stdBackground = Color.Empty;

		public static Bitmap BackgroundLeft
		{
			get	
			{
				// This covers access before any instance is built, when the constructor has not
				// yet filled the field.
				if (backgroundLeft == null)
				{
					backgroundLeft = Common.AppearanceChange == Common.ModelEnum.Aspire ? 
						DrawingTools.Drawing.preRender(ValueLabelRes.ValueBG_L) : 
						DrawingTools.Drawing.preRender(ValueLabelRes.BG_L);
				}
				return backgroundLeft;
			}
		}

		public static Bitmap BackgroundRight
		{
			get
			{
				if (backgroundRight == null)
				{
					backgroundRight = Common.AppearanceChange == Common.ModelEnum.Aspire ? 
						DrawingTools.Drawing.preRender(ValueLabelRes.ValueBG_R) : 
						DrawingTools.Drawing.preRender(ValueLabelRes.BG_R);
				}
				return backgroundRight;
			}
		}

		public ValueLabel():base()
		{
			ForeColor = Color.White;
			Font = new System.Drawing.Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);
			BackColor = Color.Transparent;
			TextAlign = ContentAlignment.MiddleCenter;
			// This runs on every construction and overwrites the shared statics, so all labels use
			// the mode that was in effect when the last label was created.
			if (Common.AppearanceChange != Common.ModelEnum.Aspire)
			{
				backgroundLeft = DrawingTools.Drawing.preRender(ValueLabelRes.BG_L); 
				backgroundRight = DrawingTools.Drawing.preRender(ValueLabelRes.BG_R);
				stdBackground = Color.FromArgb(162, 173, 186);
			}
			else
			{
				backgroundLeft = DrawingTools.Drawing.preRender(ValueLabelRes.ValueBG_L);
				backgroundRight = DrawingTools.Drawing.preRender(ValueLabelRes.ValueBG_R);
				stdBackground = Color.FromArgb(174, 174, 174);
			}	
		}

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pea)
		{
			Graphics g = pea.Graphics;
			int height = Size.Height;
			int width = Size.Width;

			int left = Alririo.Empowering.Windows.Forms.ValueLabel.BackgroundLeft.Width;
			int right = Alririo.Empowering.Windows.Forms.ValueLabel.BackgroundRight.Width;
			
			if (!((BackgroundLeft == null) || (BackgroundRight == null)))
			{			
                //Draw left side.
				Rectangle rect = new Rectangle(0, 0, left, height);
				g.DrawImage(BackgroundLeft, rect);

                //Draw right side
                rect = new Rectangle(width - right, 0, right, height);
                g.DrawImage(BackgroundRight, rect);

                //Draw mid side and fill in with color.
                rect = new Rectangle(left, 0, width - left - right, height);
                Brush brush = new SolidBrush(stdBackground);
                try 
				{
                    g.FillRectangle(brush, rect);
                }
				catch (ExternalException) 
				{
                    
                }
                finally 
				{
                    if (brush != null) brush.Dispose();
                }
			}

			// The base class draws the text after the background, and the transparent BackColor
			// keeps the background visible.
			base.OnPaint(pea);
		}
	}
}
