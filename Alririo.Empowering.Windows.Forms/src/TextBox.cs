/*
 * Draws an image-based border around a Windows Forms text box, replaces the caret with a bitmap,
 * and clips the control's four corner pixels. Border pieces come from three lazily built static
 * image arrays for the normal, hover and disabled looks. On first use, each array picks one of two
 * resource sets according to Common.AppearanceChange. Mouse enter, leave and up events, enabled
 * changes and intercepted non-client paint messages all end in drawNonClientArea. That method
 * renders the border into an off-screen bitmap and copies it onto the window. Focus events create
 * and show the bitmap caret or hide it, and size changes rebuild the clipping region.
 */
namespace Alririo.Empowering.Windows.Forms
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Alririo.Empowering.DrawingTools;

    [ToolboxBitmap(typeof(System.Windows.Forms.TextBox))]
    public class TextBox : System.Windows.Forms.TextBox
    {


        /// <summary>
        /// Handle of the bitmap made from Caret on the last focus gain, kept so the next focus gain
        /// can delete it before making another; zero until the first focus.
        /// </summary>
        IntPtr bHCaret;

        /// <summary>
        /// The three image arrays are static, so every instance shares them; each is built once, on
        /// first access, and never rebuilt.
        /// </summary>
        private static Bitmap[] normalImages = null;
        private static Bitmap[] hoverImages = null;
        private static Bitmap[] disabledImages = null;
        /// <summary>
        /// Static and shared by all instances, but each constructor reloads it from the resource
        /// set matching the current appearance mode.
        /// </summary>
        private static Bitmap Caret = null;
        /// <summary>
        /// Only tracks mouse hover; the disabled look is chosen from Enabled instead, so this field
        /// has no disabled value.
        /// </summary>
        private AlririoTextBoxStates currentState;
        

        /// <summary>
        /// Indexes into each eight-entry image array; the last member is the entry count, so it
        /// sizes the arrays and is never used as an index.
        /// </summary>
        enum TextBoxDrawSections
        {
            LeftTop = 0,
            LeftMiddle,
            LeftBottom,
            RightTop,
            RightMiddle,
            RightBottom,
            TopMiddle,
            BottomMiddle,
            Lenght
        }

        enum AlririoTextBoxStates
        {
            NORMAL,
            HOVER
        }

        /// <summary>
        /// The first access fixes which resource set is used, so changing Common.AppearanceChange
        /// afterwards does not change the images already loaded.
        /// </summary>
        private static Bitmap[] NormalImages
        {
            get
            {
                if (normalImages == null)
                {
                    normalImages = new Bitmap[(int)TextBoxDrawSections.Lenght];
                    if (normalImages != null)
                    {
                        // Aspire mode uses the resources whose names end in 1; every other mode
                        // uses the unsuffixed ones.
                        if (Common.AppearanceChange == Common.ModelEnum.Aspire)
                        {
                            normalImages[(int)TextBoxDrawSections.LeftTop] = Drawing.preRender(TextBoxRes.TextBoxNormal_LT1);
                            normalImages[(int)TextBoxDrawSections.LeftMiddle] = Drawing.preRender(TextBoxRes.TextBoxNormal_LM1);
                            normalImages[(int)TextBoxDrawSections.LeftBottom] = Drawing.preRender(TextBoxRes.TextBoxNormal_LB1);
                            normalImages[(int)TextBoxDrawSections.RightTop] = Drawing.preRender(TextBoxRes.TextBoxNormal_RT1);
                            normalImages[(int)TextBoxDrawSections.RightMiddle] = Drawing.preRender(TextBoxRes.TextBoxNormal_RM1);
                            normalImages[(int)TextBoxDrawSections.RightBottom] = Drawing.preRender(TextBoxRes.TextBoxNormal_RB1);
                            normalImages[(int)TextBoxDrawSections.TopMiddle] = Drawing.preRender(TextBoxRes.TextBoxNormal_TopM1);
                            normalImages[(int)TextBoxDrawSections.BottomMiddle] = Drawing.preRender(TextBoxRes.TextBoxNormal_BM1);
                        }
                        else
                        {
                            normalImages[(int)TextBoxDrawSections.LeftTop] = Drawing.preRender(TextBoxRes.TextBoxNormal_LT);
                            normalImages[(int)TextBoxDrawSections.LeftMiddle] = Drawing.preRender(TextBoxRes.TextBoxNormal_LM);
                            normalImages[(int)TextBoxDrawSections.LeftBottom] = Drawing.preRender(TextBoxRes.TextBoxNormal_LB);
                            normalImages[(int)TextBoxDrawSections.RightTop] = Drawing.preRender(TextBoxRes.TextBoxNormal_RT);
                            normalImages[(int)TextBoxDrawSections.RightMiddle] = Drawing.preRender(TextBoxRes.TextBoxNormal_RM);
                            normalImages[(int)TextBoxDrawSections.RightBottom] = Drawing.preRender(TextBoxRes.TextBoxNormal_RB);
                            normalImages[(int)TextBoxDrawSections.TopMiddle] = Drawing.preRender(TextBoxRes.TextBoxNormal_TopM);
                            normalImages[(int)TextBoxDrawSections.BottomMiddle] = Drawing.preRender(TextBoxRes.TextBoxNormal_BM);
                        }
                    }
                }

                return normalImages;
            }
        }


        /// <summary>
        /// Built the same way as NormalImages, with the same eight sections, from the hover
        /// resources.
        /// </summary>
        private static Bitmap[] HoverImages
        {
            get
            {
                if (hoverImages == null)
                {
                    hoverImages = new Bitmap[(int)TextBoxDrawSections.Lenght];
                    if (hoverImages != null)
                    {
                        if (Common.AppearanceChange == Common.ModelEnum.Aspire)
                        {
                            hoverImages[(int)TextBoxDrawSections.LeftTop] = Drawing.preRender(TextBoxRes.TextBoxHover_LT1);
                            hoverImages[(int)TextBoxDrawSections.LeftMiddle] = Drawing.preRender(TextBoxRes.TextBoxHover_LM1);
                            hoverImages[(int)TextBoxDrawSections.LeftBottom] = Drawing.preRender(TextBoxRes.TextBoxHover_LB1);
                            hoverImages[(int)TextBoxDrawSections.RightTop] = Drawing.preRender(TextBoxRes.TextBoxHover_RT1);
                            hoverImages[(int)TextBoxDrawSections.RightMiddle] = Drawing.preRender(TextBoxRes.TextBoxHover_RM1);
                            hoverImages[(int)TextBoxDrawSections.RightBottom] = Drawing.preRender(TextBoxRes.TextBoxHover_RB1);
                            hoverImages[(int)TextBoxDrawSections.TopMiddle] = Drawing.preRender(TextBoxRes.TextBoxHover_TOPM1);
                            hoverImages[(int)TextBoxDrawSections.BottomMiddle] = Drawing.preRender(TextBoxRes.TextBoxHover_BM1);
                        }
                        else
                        {
                            hoverImages[(int)TextBoxDrawSections.LeftTop] = Drawing.preRender(TextBoxRes.TextBoxHover_LT);
                            hoverImages[(int)TextBoxDrawSections.LeftMiddle] = Drawing.preRender(TextBoxRes.TextBoxHover_LM);
                            hoverImages[(int)TextBoxDrawSections.LeftBottom] = Drawing.preRender(TextBoxRes.TextBoxHover_LB);
                            hoverImages[(int)TextBoxDrawSections.RightTop] = Drawing.preRender(TextBoxRes.TextBoxHover_RT);
                            hoverImages[(int)TextBoxDrawSections.RightMiddle] = Drawing.preRender(TextBoxRes.TextBoxHover_RM);
                            hoverImages[(int)TextBoxDrawSections.RightBottom] = Drawing.preRender(TextBoxRes.TextBoxHover_RB);
                            hoverImages[(int)TextBoxDrawSections.TopMiddle] = Drawing.preRender(TextBoxRes.TextBoxHover_TOPM);
                            hoverImages[(int)TextBoxDrawSections.BottomMiddle] = Drawing.preRender(TextBoxRes.TextBoxHover_BM);
                        }
                    }
                }

                return hoverImages;
            }
        }

        /// <summary>
        /// Built the same way from the disable resources; drawNonClientArea uses it whenever
        /// Enabled is false, whatever currentState holds.
        /// </summary>
        private static Bitmap[] DisabledImages
        {
            get
            {
                if (disabledImages == null)
                {
                    disabledImages = new Bitmap[(int)TextBoxDrawSections.Lenght];
                    if (disabledImages != null)
                    {
                        if (Common.AppearanceChange == Common.ModelEnum.Aspire)
                        {
                            disabledImages[(int)TextBoxDrawSections.LeftTop] = Drawing.preRender(TextBoxRes.TextBoxDisable_LT1);
                            disabledImages[(int)TextBoxDrawSections.LeftMiddle] = Drawing.preRender(TextBoxRes.TextBoxDisable_LM1);
                            disabledImages[(int)TextBoxDrawSections.LeftBottom] = Drawing.preRender(TextBoxRes.TextBoxDisable_LB1);
                            disabledImages[(int)TextBoxDrawSections.RightTop] = Drawing.preRender(TextBoxRes.TextBoxDisable_RT1);
                            disabledImages[(int)TextBoxDrawSections.RightMiddle] = Drawing.preRender(TextBoxRes.TextBoxDisable_RM1);
                            disabledImages[(int)TextBoxDrawSections.RightBottom] = Drawing.preRender(TextBoxRes.TextBoxDisable_RB1);
                            disabledImages[(int)TextBoxDrawSections.TopMiddle] = Drawing.preRender(TextBoxRes.TextBoxDisable_TOPM1);
                            disabledImages[(int)TextBoxDrawSections.BottomMiddle] = Drawing.preRender(TextBoxRes.TextBoxDisable_BM1);
                        }
                        else
                        {
                            disabledImages[(int)TextBoxDrawSections.LeftTop] = Drawing.preRender(TextBoxRes.TextBoxDisable_LT);
                            disabledImages[(int)TextBoxDrawSections.LeftMiddle] = Drawing.preRender(TextBoxRes.TextBoxDisable_LM);
                            disabledImages[(int)TextBoxDrawSections.LeftBottom] = Drawing.preRender(TextBoxRes.TextBoxDisable_LB);
                            disabledImages[(int)TextBoxDrawSections.RightTop] = Drawing.preRender(TextBoxRes.TextBoxDisable_RT);
                            disabledImages[(int)TextBoxDrawSections.RightMiddle] = Drawing.preRender(TextBoxRes.TextBoxDisable_RM);
                            disabledImages[(int)TextBoxDrawSections.RightBottom] = Drawing.preRender(TextBoxRes.TextBoxDisable_RB);
                            disabledImages[(int)TextBoxDrawSections.TopMiddle] = Drawing.preRender(TextBoxRes.TextBoxDisable_TOPM);
                            disabledImages[(int)TextBoxDrawSections.BottomMiddle] = Drawing.preRender(TextBoxRes.TextBoxDisable_BM);
                        }
                    }
                }

                return disabledImages;
            }
        }

        /// <summary>
        /// The getter overwrites base.ForeColor on every read with the colour fixed for the current
        /// appearance mode. A value passed to the setter stays on the base only until the next read
        /// through this property.
        /// </summary>
        public new Color ForeColor
        {
            get
            {
                if (Common.AppearanceChange == Common.ModelEnum.Aspire)
                    base.ForeColor = Color.Black; 
                else
                    base.ForeColor = Color.FromArgb(3, 62, 104);
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        /// <summary>
        /// The caret image is loaded here rather than lazily like the border arrays, and it is
        /// replaced on every construction.
        /// </summary>
        public TextBox()
            : base()
        {
            currentState = AlririoTextBoxStates.NORMAL;



            // A 12-pixel Arial font, sized in pixels rather than points, so the text height does
            // not follow the display's DPI setting.
            this.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            if (Common.AppearanceChange == Common.ModelEnum.Aspire)
            {
                Caret = Drawing.preRender(TextBoxRes.Caret1);
            }
            else
            {
                Caret = Drawing.preRender(TextBoxRes.Caret);
            }
        }

        #region Methods
        /// <summary>
        /// Paints the border outside the client area, using the image set chosen from Enabled and
        /// currentState.
        /// </summary>
        protected void drawNonClientArea()
        {

            // Without a border there is no non-client frame to paint, so nothing is drawn.
            if (this.BorderStyle == BorderStyle.None) return;

            // The border is composed in a memory DC with a bitmap sized to the whole control, then
            // copied to the window DC in one step. The first BitBlt seeds that bitmap with what
            // the window currently shows, so pixels the border images leave uncovered stay
            // unchanged.
            IntPtr hdc = WIN32.GetWindowDC(this.Handle);
            IntPtr memoryDc = WIN32.CreateCompatibleDC(hdc);
            IntPtr destPic = WIN32.CreateCompatibleBitmap(hdc, this.Width, this.Height);


            IntPtr oldPic = WIN32.SelectObject(memoryDc, destPic);
            WIN32.BitBlt(memoryDc, 0, 0, this.Width, this.Height, hdc, 0, 0, 0x00CC0020);

            Graphics g = Graphics.FromHdc(memoryDc); // get g for memory DC
            // Rectangle.Ceiling rounds the floating-point clip bounds of the memory DC up to whole
            // pixels, giving the rectangle the border images are stretched or tiled into.
            Rectangle r = Rectangle.Ceiling(g.VisibleClipBounds);

            if (this.Enabled)
            {
                switch (currentState)
                {
                    case AlririoTextBoxStates.NORMAL:
                        Drawing.DrawBorder(g, r, NormalImages);
                        break;
                    case AlririoTextBoxStates.HOVER:
                        Drawing.DrawBorder(g, r, HoverImages);
                        break;
                }
            }
            else
            {
                Drawing.DrawBorder(g, r, DisabledImages);
            }

            // The Graphics must be disposed before the memory DC is copied and freed, because it
            // wraps that DC.
            g.Dispose();

            WIN32.BitBlt(hdc, 0, 0, this.Width, this.Height, memoryDc, 0, 0, 0x00CC0020);
            // Resources are released in reverse order: the old bitmap is selected back before the
            // new one is deleted, and the window DC is released last.
            WIN32.SelectObject(memoryDc, oldPic);
            WIN32.DeleteObject(destPic);
            WIN32.DeleteDC(memoryDc);
            WIN32.ReleaseDC(this.Handle, hdc);
        }

        protected override void WndProc(ref Message m)
        {
            // Only WM_NCPAINT is handled here; every other message goes straight to the base
            // window procedure.
            switch (m.Msg)
            {
                case WIN32.WM_NCPAINT:
                    // The default non-client painting runs first only in a 64-bit process or in
                    // Aspire mode; otherwise it is skipped. In every case the custom border is
                    // drawn afterwards and the method returns, so base.WndProc is not called a
                    // second time.
                    if ((IntPtr.Size == 8) || (Common.AppearanceChange == Common.ModelEnum.Aspire))
                        base.WndProc(ref m);

                    drawNonClientArea();

                    return;
            }

            base.WndProc(ref m);
        }

        #endregion

        #region Events Override

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);

            // Only multiline boxes get the custom scroll bar setup, and it runs after
            // base.OnHandleCreated so the window handle already exists.
            if (this.Multiline == true)
            {
                AlririoScrollBar.SetScrollBar(this);
            }

        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Each state change repaints the border at once rather than waiting for a non-client
            // paint message.
            currentState = AlririoTextBoxStates.HOVER;
            drawNonClientArea();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            currentState = AlririoTextBoxStates.NORMAL;
            drawNonClientArea();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // A click resets the border to the normal look even while the pointer is still over
            // the box; hover returns only on the next mouse enter.
            currentState = AlririoTextBoxStates.NORMAL;
            drawNonClientArea();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Repaints so the border switches to or from the disabled image set.
            drawNonClientArea();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // Only hides the caret; the bitmap held in bHCaret is kept until the next focus gain
            // deletes it.
            WIN32.HideCaret(this.Handle);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Deleting the previous bitmap first means repeated focus gains keep at most one caret
            // bitmap alive per control.
            if (bHCaret != IntPtr.Zero)
                WIN32.DeleteObject(bHCaret);
            bHCaret = Caret.GetHbitmap();
            // The caret is created at a fixed 16 by 16 size from the shared Caret image, then
            // shown, before the base focus handling runs.
            WIN32.CreateCaret(this.Handle, bHCaret, 16, 16);
            WIN32.ShowCaret(this.Handle);
            base.OnGotFocus(e);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The old region is disposed and cleared so a new one can be built for the new width
            // and height.
            if (this.Region != null)
            {
                this.Region.Dispose();  //要将原来的Region dispose掉
                this.Region = null;
            }

            // The region is the full control rectangle minus its four corner pixels. For example,
            // a 100 by 20 box loses the pixels at (0,0), (0,19), (99,0) and (99,19), which rounds
            // the corners slightly.
            if (this.Region == null)
            { // It's must
                Region r = new Region(new System.Drawing.Rectangle(0, 0, this.Width, this.Height));
                r.Exclude(new System.Drawing.Rectangle(0, 0, 1, 1));
                r.Exclude(new System.Drawing.Rectangle(0, this.Height - 1, 1, 1));
                r.Exclude(new System.Drawing.Rectangle(this.Width - 1, 0, 1, 1));
                r.Exclude(new System.Drawing.Rectangle(this.Width - 1, this.Height - 1, 1, 1));
                this.Region = r;
            }

        }
        #endregion
    }
}
