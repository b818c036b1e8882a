/*
 * A radio button that draws its own background, state image and text instead of using the base
 * control's drawing. Mouse and focus overrides move a private state between Normal, Hovered and
 * Pressed and call Refresh. OnPaint then takes the image from one of two static arrays, chosen by
 * Checked and Enabled. Both arrays are filled on first access, shared by every instance, and
 * loaded from the resource set that the appearance model names at that moment. With AutoResize on,
 * changes to text, font or size make the control recompute its size from the measured text.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Alririo.Empowering.Windows.Forms;
using Alririo.Empowering.DrawingTools;
using Alririo.Empowering.Windows.Forms.Cache;

namespace Alririo.Empowering.Windows.Forms
{
    /// <summary>
    /// The class keeps the base type's name, so the base is written fully qualified; inside this
    /// namespace a plain RadioButton means this class.
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.RadioButton))]
    public class RadioButton : System.Windows.Forms.RadioButton
    {
        #region inner variables
        /// <summary>
        /// Specify that the spacing between the text and left-side edge of the button.
        /// (the value is corresponded to the gesign UI)
        /// </summary>
        private int textOffset = 6;

        /// <summary>
        /// Specify that the spacing between the text and left/top/right/bottom edge of the button.
        /// (the value is corresponded to the gesign UI)
        /// </summary>
        private int textMargin = 2;
		
        /// <summary> 
        /// Specify the width of the radio button object.
        /// (the value is corresponded to the gesign UI)
        /// </summary>
        private int radioBtnBmpWidth = 13;

        /// <summary>
        /// Off by default; while it is false, AutoCalculateSize returns at once and the size is
        /// left to the caller or designer.
        /// </summary>
        private bool autoResize = false;

        #endregion

        #region Properties
        //autoresize
        [Category("AlririoEmpowering")]
        public bool AutoResize
        {
            get { return this.autoResize; }
            // Turning the flag on resizes and repaints right away; turning it off keeps whatever
            // size the control has at that point.
            set
            {
                this.autoResize = value;
                if (this.autoResize)
                {
                    AutoCalculateSize();
                    this.Invalidate();
                }
            }
        }
        #endregion

        #region Public
        /// <summary>
        /// Width is the measured text width plus 13 + 6 + 50, and height is the text height plus 2
        /// * 2. For example, text measuring 80x15 gives 149x19. Assigning Size raises
        /// OnSizeChanged, which calls this method again; on that pass the size already matches, so
        /// the equality check stops the loop.
        /// </summary>
        protected void AutoCalculateSize()
        {
            if (!this.autoResize)
                return;

            //measure the text dimension using the textrender (better measure and less flickering)
            Size textDimension = TextRenderer.MeasureText(this.Text, this.Font);
            //calculate the size
            textDimension.Width = textDimension.Width + radioBtnBmpWidth + textOffset + 50;
            // The margin applies above and below the text, hence twice.
            textDimension.Height = textDimension.Height + 2 * textMargin;
            //set the size if sizes are null and widths are different
            if (!textDimension.Equals(this.Size))
                this.Size = new Size(textDimension.Width, textDimension.Height);
        }
        #endregion

        #region Internal
        /// <summary>
        /// Specify the state of this radio button class.
        /// </summary>
        private enum RadioButtonStatesEnum
        {
            /// <summary>
            /// The values serve as array indices, and Length (4) sizes the image arrays, so it has
            /// to stay last. Disabled is chosen from Enabled in OnPaint and is never stored in
            /// currentState.
            /// </summary>
            Pressed = 0, Hovered, Normal, Disabled, Length
        }

        /// <summary>
        /// The current looking of the radio button.
        /// </summary>
        private RadioButtonStatesEnum currentState = RadioButtonStatesEnum.Normal;

        /// <summary>
        /// The foreground color when the control is enabled.
        /// </summary>
        private Color enabledTextColor = Color.Empty;

        /// <summary>
        /// The foreground color when the control is dsiabled.
        /// </summary>
        private Color disabledTextColor = Color.FromArgb(155, 155, 155);

        /// <summary>
        /// The image of the radio button object.
        /// </summary>
        private Bitmap radioBtnBmp = null;
        /// <summary>
        /// Static, so every instance draws from the same arrays. Once an array is filled, a later
        /// change of Common.AppearanceChange does not reload it.
        /// </summary>
        private static Bitmap[] selectedImages = null;
        private static Bitmap[] unselectedImages = null;

        /// <summary>
        /// Get the array of the images that the radio button will use when the radio button have been selected.
        /// </summary>
        private static Bitmap[] SelectedImages
        {
            get {
                if (selectedImages == null)
                {
                    selectedImages = new Bitmap[(int)RadioButtonStatesEnum.Length];
                    if (selectedImages != null)
                    {
						// The appearance model chooses between two resource sets. Each image is
						// stored as returned by Drawing.preRender and reused by every later paint.
						if (Common.AppearanceChange != Common.ModelEnum.Aspire)
						{
	                        selectedImages[(int)RadioButtonStatesEnum.Pressed] = Drawing.preRender(RadioButtonRes.RadioButtonP);
    	                    selectedImages[(int)RadioButtonStatesEnum.Hovered] = Drawing.preRender(RadioButtonRes.RadioButtonH);
        	                selectedImages[(int)RadioButtonStatesEnum.Normal] = Drawing.preRender(RadioButtonRes.RadioButtonN);
            	            selectedImages[(int)RadioButtonStatesEnum.Disabled] = Drawing.preRender(RadioButtonRes.RadioButtonD);
						}
						else
						{
							selectedImages[(int)RadioButtonStatesEnum.Pressed] = Drawing.preRender(RadioButtonRes.RadioButtonP1);
							selectedImages[(int)RadioButtonStatesEnum.Hovered] = Drawing.preRender(RadioButtonRes.RadioButtonH1);
							selectedImages[(int)RadioButtonStatesEnum.Normal] = Drawing.preRender(RadioButtonRes.RadioButtonN1);
							selectedImages[(int)RadioButtonStatesEnum.Disabled] = Drawing.preRender(RadioButtonRes.RadioButtonD1);
						}
                    }
                }

                return selectedImages;
            }
        }

        /// <summary>
        /// Get the array of the images that the radio button will use when the radio button has not been selected.
        /// </summary>
        private static Bitmap[] UnSelectedImages
        {
            get
            {
                if (unselectedImages == null)
                {
                    unselectedImages = new Bitmap[(int)RadioButtonStatesEnum.Length];
                    if (unselectedImages != null)
                    {
						// Same selection as the selected set, using the unselected resources, so
						// both arrays follow the same model as long as it does not change between
						// their first uses.
						if (Common.AppearanceChange != Common.ModelEnum.Aspire)
						{
	                        unselectedImages[(int)RadioButtonStatesEnum.Pressed] = Drawing.preRender(RadioButtonRes.UnRadioButtonP);
    	                    unselectedImages[(int)RadioButtonStatesEnum.Hovered] = Drawing.preRender(RadioButtonRes.UnRadioButtonH);
        	                unselectedImages[(int)RadioButtonStatesEnum.Normal] = Drawing.preRender(RadioButtonRes.UnRadioButtonN);
            	            unselectedImages[(int)RadioButtonStatesEnum.Disabled] = Drawing.preRender(RadioButtonRes.UnRadioButtonD);
						}
						else
						{
							unselectedImages[(int)RadioButtonStatesEnum.Pressed] = Drawing.preRender(RadioButtonRes.UnRadioButtonP1);
							unselectedImages[(int)RadioButtonStatesEnum.Hovered] = Drawing.preRender(RadioButtonRes.UnRadioButtonH1);
							unselectedImages[(int)RadioButtonStatesEnum.Normal] = Drawing.preRender(RadioButtonRes.UnRadioButtonN1);
							unselectedImages[(int)RadioButtonStatesEnum.Disabled] = Drawing.preRender(RadioButtonRes.UnRadioButtonD1);
						}
                    }
                }

                return unselectedImages;
            }
        }

        #endregion

        #region Constructor
        /// <summary>
        /// UserPaint makes OnPaint responsible for the whole look. The font size is given in
        /// pixels, not points.
        /// </summary>
        public RadioButton()
        {
            //create the thirdview's component style
            SetStyle(ControlStyles.UserPaint, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, false);

            base.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
			if (Common.AppearanceChange != Common.ModelEnum.Aspire)
			{
                this.enabledTextColor = Color.FromArgb(3, 62, 104);
                this.BackColor = Color.FromArgb(194, 207, 218);
			}
			else
			{
				this.enabledTextColor = Color.Black;
				// When the constructor runs, the control has not yet been added to a container, so
				// this branch sets the fixed gray. The parent's color is not read again by this
				// class afterwards.
				if (this.Parent==null)
				{
					this.BackColor = Color.FromArgb(242, 242, 242);
				}
				else
				{
					this.BackColor = this.Parent.BackColor;
				}
				
			}

            // OnPaint draws text with enabledTextColor or disabledTextColor, not ForeColor, so
            // setting ForeColor later does not change the drawn text color.
            this.ForeColor = this.enabledTextColor;
        }
        #endregion

        #region Overrides and Events

        /// <summary>
        /// Paints in three steps: fill the clip area with the background, draw the state image at x
        /// = 0 centered vertically, then draw the text to its right. Brushes come from
        /// AllocatorSingleton and are handed back after use.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            SolidBrush backBrush;
            // For a transparent back color, the parent's color is painted as a solid fill in its
            // place.
            if ((this.BackColor == Color.Transparent) && (this.Parent != null))
            {
                backBrush = AllocatorSingleton.GetSolidBrush(this.Parent.BackColor);
            }
            else
            {
                backBrush = AllocatorSingleton.GetSolidBrush(this.BackColor);
            }
            //clear the background
            try
            {
                // A GDI+ ExternalException from the fill is caught and ignored, so the image and
                // text are still drawn.
                e.Graphics.FillRectangle(backBrush,
                    e.ClipRectangle.X, e.ClipRectangle.Y,
                    e.ClipRectangle.Width, e.ClipRectangle.Height);
            }
            catch (System.Runtime.InteropServices.ExternalException exc)
            {
            }
            AllocatorSingleton.ReturnSolidBrush(backBrush);
            if (this.Checked)
            {
                if (this.Enabled)
                {
                    // While the control is enabled, currentState holds only Normal, Pressed or
                    // Hovered, and each has a case here.
                    switch (this.currentState)
                    {
                        case RadioButtonStatesEnum.Normal:
                            this.radioBtnBmp = SelectedImages[(int)RadioButtonStatesEnum.Normal];
                            break;
                        case RadioButtonStatesEnum.Pressed:
                            this.radioBtnBmp = SelectedImages[(int)RadioButtonStatesEnum.Pressed];
                            break;
                        case RadioButtonStatesEnum.Hovered:
                            this.radioBtnBmp = SelectedImages[(int)RadioButtonStatesEnum.Hovered];
                            break;
                    }
                }
                else
                {
                    this.radioBtnBmp = SelectedImages[(int)RadioButtonStatesEnum.Disabled];
                }
            }
            else
            {
                if (this.Enabled)
                {
                    switch (this.currentState)
                    {
                        case RadioButtonStatesEnum.Normal:
                            this.radioBtnBmp = UnSelectedImages[(int)RadioButtonStatesEnum.Normal];
                            break;
                        case RadioButtonStatesEnum.Pressed:
                            this.radioBtnBmp = UnSelectedImages[(int)RadioButtonStatesEnum.Pressed];
                            break;
                        case RadioButtonStatesEnum.Hovered:
                            this.radioBtnBmp = UnSelectedImages[(int)RadioButtonStatesEnum.Hovered];
                            break;
                    }
                }
                else
                {
                    this.radioBtnBmp = UnSelectedImages[(int)RadioButtonStatesEnum.Disabled];
                }
            }

            // The vertical offset centers the image. For example, height 19 and image height 13
            // give y = 3. The layout uses the image's real width, while AutoCalculateSize assumes
            // 13.
            e.Graphics.DrawImage(this.radioBtnBmp, 0,
                (this.Height - this.radioBtnBmp.Height) / 2,
                this.radioBtnBmp.Width, this.radioBtnBmp.Height);

            // The StringFormat from Drawing.GetStringFormat is disposed after drawing. The text
            // box starts at image width + 6 (19 for a 13-pixel image) and fills the rest of the
            // width and the full height.
            StringFormat stringText = Drawing.GetStringFormat(this.TextAlign);
            SolidBrush textBrush = this.Enabled ? AllocatorSingleton.GetSolidBrush(this.enabledTextColor) : AllocatorSingleton.GetSolidBrush(this.disabledTextColor);
            e.Graphics.DrawString(this.Text, this.Font, textBrush,
                new Rectangle(this.radioBtnBmp.Width + this.textOffset, 0, this.Width - this.radioBtnBmp.Width - this.textOffset, this.Height), stringText);

            stringText.Dispose();
            AllocatorSingleton.ReturnSolidBrush(textBrush);
        }

        /// <summary>
        /// Keyboard focus shows the hover image. Refresh repaints at once rather than only
        /// invalidating.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            this.currentState = RadioButtonStatesEnum.Hovered;
            this.Refresh();
        }

        /// <summary>
        /// Losing focus returns to Normal even if the pointer is still over the control.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            this.currentState = RadioButtonStatesEnum.Normal;
            this.Refresh();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // No flag check here, because AutoCalculateSize checks autoResize itself.
            AutoCalculateSize();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            AutoCalculateSize();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // While AutoResize is on, any outside size change is replaced by the computed size.
            if (this.autoResize)
            {
                AutoCalculateSize();
            }
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Repaint, because both the disabled image and the gray text color depend on Enabled.
            this.Refresh();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            this.currentState = RadioButtonStatesEnum.Hovered;
            this.Refresh();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.currentState = RadioButtonStatesEnum.Normal;
            this.Refresh();
        }

        /// <summary>
        /// Pressed shows until the button is released or the pointer leaves.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.currentState = RadioButtonStatesEnum.Pressed;
            this.Refresh();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // After release the state is Normal, not Hovered, even if the pointer stays over the
            // control, until the next MouseEnter or focus gain.
            this.currentState = RadioButtonStatesEnum.Normal;
            this.Refresh();
        }
        #endregion
    }


}
