/*
 * Draws one drop-down entry as a Label with its own painting: up to two small images, then the
 * text, and a three-piece skin behind it while the mouse is over it. Mouse enter and leave set the
 * hover flag and repaint. OnPaint and MeatureItem use the same layout constants, so the width
 * MeatureItem reports leaves room for the image slots and margins that OnPaint skips before it
 * draws the text. Callers set m_nImageCount themselves; the item constructor copies the images but
 * not the count.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;


namespace Alririo.Empowering.Windows.Forms
{
    using Alririo.Empowering.DrawingTools;
	
	
	public class LabelInTransDropDown : Label
	{	
		//distance between text end and image
		static int g_nTextMargin = 3;
		/// <summary>
		/// Gap between the first and second image slot, used only when m_nImageCount is 2.
		/// </summary>
		static int g_nImageMargin = 1;
		/// <summary>
		/// Fixed slot width reserved for each image; the layout advances by this amount whatever
		/// the bitmap's real width is.
		/// </summary>
		static int g_nImageSizeWidth = 15;
		private bool m_bHover = false;
		private bool m_bChecked = false;
		public bool Checked
		{
			get{ return m_bChecked; }
			set{ m_bChecked = value; Invalidate(); }
		}
        
		/// <summary>
		/// Number of image slots to lay out; OnPaint and MeatureItem both cut values above 2 down
		/// to 2, and 0 lays out text only.
		/// </summary>
		public int m_nImageCount = 0;
		public Image m_bmImage1 = null;
		public Image m_bmImage2 = null;
		/// <summary>
		/// When true, OnPaint fills the whole control with BackColor before anything else.
		/// </summary>
		public bool m_bBG = false;
		/// <summary>
		/// Opaque black, used for the text while hovering in place of ForeColor.
		/// </summary>
		private Color m_clrFocus = Color.FromArgb(0xFF,0x00,0x00,0x00);

		public LabelInTransDropDown()
		{
			this.MouseEnter += new System.EventHandler(this.LabelInTransDropDown_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.LabelInTransDropDown_MouseLeave);
		}
		
		public LabelInTransDropDown(ItemInTransDropDownForm item)
		{
			Text = item.m_strItem;
			Checked = item.m_bChecked;
			Enabled = !item.m_bDisabled;
			m_bmImage1 = item.m_bmPic1;
			m_bmImage2 = item.m_bmPic2;
			this.MouseEnter += new System.EventHandler(this.LabelInTransDropDown_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.LabelInTransDropDown_MouseLeave);
		
		}

		protected override void OnPaint(PaintEventArgs pea)
		{			
			if (m_nImageCount > 2) m_nImageCount = 2;
            
			Rectangle rectBG = new Rectangle(0,0,this.Size.Width,this.Size.Height);
			if (m_bBG == true)
			{
				//background
				SolidBrush sbBack = new SolidBrush(BackColor);
				pea.Graphics.FillRectangle(sbBack, rectBG);
			}

			if (m_bHover == true)
			{
				// Hover skin: the left cap and right cap are drawn at their own widths and the
				// middle piece over what remains; each piece shrinks rectBG so later pieces do not
				// overlap earlier ones.
				Bitmap bmHover = Alririo.Empowering.Windows.Forms.Resources.LabelInTransDropDown.H_L;
				if (bmHover != null)
				{
					Rectangle rectUp = new Rectangle(rectBG.Left,rectBG.Top,bmHover.Width,rectBG.Height);
					Alririo.Empowering.DrawingTools.Drawing.DrawTexture(pea.Graphics, rectUp, bmHover);
					rectBG = new Rectangle(rectBG.Left + rectUp.Width, rectBG.Top,rectBG.Width - rectUp.Width,rectBG.Bottom);
				}
				bmHover = Alririo.Empowering.Windows.Forms.Resources.LabelInTransDropDown.H_R;
				if (bmHover != null)
				{
					Rectangle rectDown = new Rectangle(rectBG.Right - bmHover.Width,rectBG.Top,bmHover.Width,rectBG.Height);
					Alririo.Empowering.DrawingTools.Drawing.DrawTexture(pea.Graphics, rectDown, bmHover);
					rectBG = new Rectangle(rectBG.Left,rectBG.Top,rectBG.Width - rectDown.Width,rectBG.Bottom);
				}
				bmHover = Alririo.Empowering.Windows.Forms.Resources.LabelInTransDropDown.H_M;
				if (bmHover != null)
				{
					Drawing.DrawTexture(pea.Graphics, rectBG, bmHover);
				}
				
			}

			// The content area always excludes both cap widths, hovered or not, so text and images
			// do not shift when the skin appears.
			Rectangle rectForeG = new Rectangle(
				Alririo.Empowering.Windows.Forms.Resources.LabelInTransDropDown.H_L.Width,
				0, 
				Size.Width - Alririo.Empowering.Windows.Forms.Resources.LabelInTransDropDown.H_L.Width - Alririo.Empowering.Windows.Forms.Resources.LabelInTransDropDown.H_R.Width, 
				Size.Height);

			//picture
			if (m_nImageCount > 0)
			{
				Bitmap bm = m_bmImage1 as Bitmap;
				// Images that are not Bitmap instances are skipped, but their slot is still
				// reserved below.
				if (m_bmImage1 != null && bm != null)
				{
					// Centred vertically: with a 20 px high area and a 16 px bitmap the top is 10
					// - 8 = 2.
					Rectangle rectImage = new Rectangle(
						rectForeG.Left, 
						rectForeG.Top + rectForeG.Height / 2 - bm.Height / 2,
						bm.Width,
						bm.Height);
					pea.Graphics.DrawImage(bm,rectImage);
				}
					
				if (m_nImageCount == 2)
				{
					// Moves past the first slot and the image gap (15 + 1 = 16 px) for the second
					// image.
					rectForeG = new Rectangle (rectForeG.Left + g_nImageSizeWidth + g_nImageMargin,rectForeG.Top,rectForeG.Width - g_nImageSizeWidth - g_nImageMargin,rectForeG.Height);
					bm = m_bmImage2 as Bitmap;
					if (m_bmImage2 != null && bm != null)
					{
						Rectangle rectSecondImage = new Rectangle(
							rectForeG.Left, 
							rectForeG.Top + rectForeG.Height / 2 - bm.Height / 2,
							bm.Width,
							bm.Height);
						pea.Graphics.DrawImage(bm,rectSecondImage);
					}
				}
				
				// Moves past the last slot plus the text margin (15 + 3 = 18 px); with two images
				// the text starts 34 px after the left cap, the same 3 + 1 + 2 * 15 that
				// MeatureItem adds.
				rectForeG = new Rectangle (rectForeG.Left + g_nImageSizeWidth + g_nTextMargin,rectForeG.Top,rectForeG.Width - g_nImageSizeWidth - g_nTextMargin,rectForeG.Height);
			}

			//text
			Color clrFore = ForeColor;
			if( m_bHover == true)
			{
				clrFore = m_clrFocus;
			}

			pea.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			using (SolidBrush sbFore = new SolidBrush(clrFore))
			{
				StringFormat sf = Alririo.Empowering.DrawingTools.Drawing.GetStringFormat(ContentAlignment.MiddleLeft);
				// With no trimming, a string wider than the area is not shortened with an
				// ellipsis.
				sf.Trimming = StringTrimming.None;
				pea.Graphics.DrawString(this.Text, Font, sbFore, rectForeG, sf);
				sbFore.Dispose();
				sf.Dispose();
			}

		}

		/// <summary>
		/// Returns the preferred size: the height is the middle skin piece's height, and the width
		/// is the measured text plus 2 px, the image slots and margins, and the cap allowance. With
		/// two images and 40 px of text that is 40 + 2 + 3 + 1 + 30 = 76 before the caps.
		/// </summary>
		public Size MeatureItem()
		{			
			if (m_nImageCount > 2) m_nImageCount = 2;

			//initial size
            Size nSize = new Size(0,0);
			nSize.Height = Alririo.Empowering.Windows.Forms.Resources.LabelInTransDropDown.H_M.Height;
            
			// Reading Handle creates the window handle if none exists yet, so this can run before
			// the label is shown.
			Graphics gr = Graphics.FromHwnd(this.Handle);
			//calculate text size
			if (gr != null)
			{
				nSize.Width += gr.MeasureString(this.Text, this.Font).ToSize().Width;
                
				//for antialias
				nSize.Width += 1;
				nSize.Width += 1;
			}
            
			//image
			if (m_nImageCount > 0)
			{
				nSize.Width += g_nTextMargin;
				if (m_nImageCount == 2)
				{
					nSize.Width += g_nImageMargin;
				}
				nSize.Width += m_nImageCount * g_nImageSizeWidth;
			}

			nSize.Width += Alririo.Empowering.Windows.Forms.Resources.LabelInTransDropDown.H_L.Width;
			nSize.Width += Alririo.Empowering.Windows.Forms.Resources.LabelInTransDropDown.H_L.Height;
			return nSize;

		}

		private void LabelInTransDropDown_MouseEnter(object sender, EventArgs e)
		{
			// The hover flag only affects painting; Invalidate queues the repaint that switches
			// the skin and text colour.
			m_bHover = true;
			Invalidate();
		}

		private void LabelInTransDropDown_MouseLeave(object sender, EventArgs e)
		{
			m_bHover = false;
			Invalidate();
		}
	}
}
