/*
 * Draws a button from left, tiled middle and right bitmap slices. It picks the disabled, normal,
 * hovered or pressed set from Enabled and from a state field that the mouse overrides update. The
 * text is measured, centred and drawn on one line, and is cut with an ellipsis when too wide. Each
 * size change enforces a minimum size, rebuilds a window region that trims the corner pixels, then
 * repaints and recreates the handle, and each move recreates the handle too.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;
using Alririo.Empowering.Shared.UI.Resources;

namespace Alririo.Empowering.Shared.UI
{
    /// <summary>
    /// </summary>
    public class WidgetButton : System.Windows.Forms.Button
    {
        private System.ComponentModel.Container components = null;

        private enum BtnState  
        {
            Disabled,
            Normal,
            Hovered,
            Pressed
        }

		#region Util function

        /// <summary>
        /// Measure the width & height of the text when using the button font within a width of 500
        /// </summary>
        /// <param name="t"></param>
        /// <returns>return the size of specified text</returns>
		private SizeF measureString(string t) 
		{ 
			// Measures with a layout width of 500 pixels and counts trailing spaces, so text
			// ending in spaces is centred by its full width.
			using (Graphics p  = this.CreateGraphics())
			{
				StringFormat s  =  new StringFormat(); 
				s.FormatFlags = StringFormatFlags.MeasureTrailingSpaces; 
				return p.MeasureString(t, this.Font, 500, s); 
			}
		}
        #endregion Util function

        /// <summary>
        /// Written only by the four mouse overrides and read only by OnPaint.
        /// </summary>
        private BtnState btnState = BtnState.Normal;

		public WidgetButton()
		{
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            this.Font = new Font("Arial", 12, FontStyle.Bold, GraphicsUnit.Pixel);
			// UserPaint hands all drawing to OnPaint, and AllPaintingInWmPaint skips the separate
			// background-erase step.
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.UserPaint, true);

		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		#region Event Handler
		/// <summary>
		/// Customize PaintEvent with widget styling
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			Image normalBackL  = null; 
			Image normalBackM  = null; 
			Image normalBackR  = null; 
			Brush textForeBrush = null;

			// A disabled control always uses the disabled slices and white text, whatever btnState
			// holds.
			if (!this.Enabled)
			{
				normalBackL   = WidgetButtonResources.BtnDisabledL; 
				normalBackM   = WidgetButtonResources.BtnDisabledM; 
				normalBackR   = WidgetButtonResources.BtnDisabledR; 
				textForeBrush = new SolidBrush(Color.White);
			}
			else
			{
				switch (btnState)
				{
					case BtnState.Disabled:
						normalBackL   = WidgetButtonResources.BtnDisabledL; 
						normalBackM   = WidgetButtonResources.BtnDisabledM; 
						normalBackR   = WidgetButtonResources.BtnDisabledR; 
						textForeBrush = new SolidBrush(Color.White);
						break;
					case BtnState.Normal:
						normalBackL   = WidgetButtonResources.BtnNormalL; 
						normalBackM   = WidgetButtonResources.BtnNormalM; 
						normalBackR   = WidgetButtonResources.BtnNormalR; 
						textForeBrush = new SolidBrush(Color.White);
						break;
					case BtnState.Hovered:
						normalBackL   = WidgetButtonResources.BtnHoveredL; 
						normalBackM   = WidgetButtonResources.BtnHoveredM; 
						normalBackR   = WidgetButtonResources.BtnHoveredR; 
						textForeBrush = new SolidBrush(Color.FromArgb(48,48,48));
						break;
					case BtnState.Pressed:
						normalBackL   = WidgetButtonResources.BtnPressedL; 
						normalBackM   = WidgetButtonResources.BtnPressedM; 
						normalBackR   = WidgetButtonResources.BtnPressedR; 
						textForeBrush = new SolidBrush(Color.FromArgb(48,48,48));
						break;
				}
			}

			e.Graphics.DrawImage(normalBackL, 0, 0, normalBackL.Width, normalBackL.Height);

			//fill [normalBackM] part of button with [normalBackM] texture
			Rectangle backRectangle = Rectangle.Empty;
			TextureBrush backTextureBrush = null;
			// The middle strip runs from the end of the left slice to the start of the right one,
			// so its width is Width minus both end widths. The brush is shifted to the strip's
			// origin so that the first tile starts at the strip's left edge rather than at the
			// control's origin.
			backRectangle = new Rectangle(normalBackL.Width, 0, Width - normalBackL.Width - normalBackR.Width, normalBackM.Height);
			backTextureBrush = new TextureBrush(normalBackM, WrapMode.Tile);
			backTextureBrush.TranslateTransform(backRectangle.X, backRectangle.Y);
			e.Graphics.FillRectangle(backTextureBrush, backRectangle);
			//draw [normalBackR] part at the right corner of button
			e.Graphics.DrawImage(normalBackR, Width - normalBackR.Width, 0, normalBackR.Width, normalBackR.Height);

			//drawn the text
			SizeF sf   = measureString(this.Text);
			
			// The text box takes the measured width, capped at the control width, and is centred
			// by halving the spare space with a shift. For example, Width 80 and a text width of
			// 50 give X = 15, and Height 22 with a text height of 14 gives Y = 4.
			backRectangle.Width = (int)Math.Round(sf.Width);
			if (backRectangle.Width > Width) 
			{				
				backRectangle.Width = Width;
			}
			backRectangle.Height = (int)sf.Height;
			backRectangle.X	 = (Width - backRectangle.Width)>>1;
			backRectangle.Y  = (Height - backRectangle.Height)>>1;

		    StringFormat stringFormat = new StringFormat();
			stringFormat.Trimming  = StringTrimming.EllipsisCharacter;
			// NoWrap keeps the text on a single line, and EllipsisCharacter cuts it with an
			// ellipsis when it is wider than the box.
			stringFormat.FormatFlags = StringFormatFlags.NoWrap;
			e.Graphics.DrawString(this.Text, this.Font, textForeBrush,  backRectangle, stringFormat);
			
			//release resource
			backTextureBrush.Dispose();
			textForeBrush.Dispose();
			normalBackL.Dispose();
			normalBackM.Dispose();
			normalBackR.Dispose();
		}
		
		/// <summary>
		/// 1. Recalculate(adjust) the size of Widget button when it is changed
		/// 2. Redrawn the Widget button with modified value
		/// </summary>
		/// <param name="e"></param>
		protected override void OnSizeChanged(EventArgs e)
		{
			// The minimum width is the normal left plus right slice widths, so the middle strip's
			// width never goes negative. The minimum height is the middle slice height. Assigning
			// Width or Height here raises this override again with the clamped size.
			if (this.Width <  (WidgetButtonResources.BtnNormalL.Width + WidgetButtonResources.BtnNormalR.Width))
			{
				this.Width = WidgetButtonResources.BtnNormalL.Width + WidgetButtonResources.BtnNormalR.Width;
			}
			if (this.Height < WidgetButtonResources.BtnNormalM.Height)
			{
				this.Height = WidgetButtonResources.BtnNormalM.Height;
			}

			// The previous region is disposed before a new one for the new size replaces it.
			if (this.Region != null)
			{
                this.Region.Dispose();
                this.Region = null;
			}
			if ((this.Region == null) && (this.Region == null))
			{
	            // The excluded pixels round the corners: three at each left corner (a 1x2 column
	            // plus one pixel beside it) and one at each right corner.
	            System.Drawing.Region			r	  = new Region(new Rectangle(0,0,Width, Height));
	            r.Exclude(new Rectangle(0,0,1,2));		//2
	            r.Exclude(new Rectangle(1,0,1,1));         
	            r.Exclude(new Rectangle(0,Height-2,1,2));	//2
	            r.Exclude(new Rectangle(1,Height-1,1,1));         
	            r.Exclude(new Rectangle(Width-1,0,1,1));         
	            r.Exclude(new Rectangle(Width-1,Height-1,1,1));    
				this.Region = r;
			}
			this.Refresh();
			this.RecreateHandle();
			base.OnSizeChanged(e);
		}		

		protected override void OnMove(EventArgs e)
		{
			this.RecreateHandle();
		}

        /// <summary>
        /// Entering sets Hovered and pressing sets Pressed, while both leaving and releasing return
        /// to Normal. A release while the pointer is still over the button therefore shows the
        /// normal slices until the pointer enters again.
        /// </summary>
        protected override void OnMouseEnter(EventArgs e)
		{
			this.btnState = BtnState.Hovered;
			base.OnMouseEnter(e);
		}

        protected override void OnMouseLeave(EventArgs e)
		{			
			this.btnState = BtnState.Normal;
			base.OnMouseLeave(e);
		}

        protected override void OnMouseDown(MouseEventArgs e)
		{			
			this.btnState = BtnState.Pressed;
			base.OnMouseDown(e);
		}

        protected override void OnMouseUp(MouseEventArgs e)
		{
			this.btnState = BtnState.Normal;
			base.OnMouseUp(e);
		}
		#endregion
    }
}
