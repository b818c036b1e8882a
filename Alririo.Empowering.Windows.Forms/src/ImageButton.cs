/*
 * Draws a Button entirely from bitmaps chosen by an internal NORMAL, HOVER or PRESS state, with an
 * optional caption to the right of the image. The mouse overrides move the state and invalidate
 * the control. OnPaint then picks the bitmap for that state, falling back to NormalImage where a
 * state's own bitmap is missing. Unless Strechable is set, every change to the images, text, font,
 * caption visibility or size recomputes the control's size from the image and the measured
 * caption. In transparent mode the button skips its own background; instead, on each invalidation,
 * visibility change or enabled change, it asks a parent implementing IAlririoTransParent to
 * repaint its bounds.
 */
namespace Alririo.Empowering.Windows.Forms
{
    using Alririo.Empowering.DrawingTools;
    using Alririo.Empowering.Windows.Forms.Cache;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Windows.Forms;
    using System.Windows.Forms.Design;

    [ToolboxBitmap(typeof(Button))]
    public class ImageButton : System.Windows.Forms.Button, IAlririoControl
    {
        private AlririoButtonState m_stateWnd;
        private bool m_bStrechable;
        private Bitmap m_bmDisable;
        private Bitmap m_bmNormal;
        private Bitmap m_bmHover;
        private Bitmap m_bmPress;
        private bool m_bInTrans;
        private bool m_bTextVisible;
        private int m_nImgTextDis;
        /// <summary>
        /// Counts buttons across all instances. It is incremented in each constructor and
        /// decremented on each Dispose(bool) call.
        /// </summary>
        private static int imageBtnInstance;
        /// <summary>
        /// Armed by a left press. Dragging out of the client area while pressed clears it, and
        /// coming back while capture is held sets it again.
        /// </summary>
        private bool m_bCanClick;
        /// <summary>
        /// Set once the window handle is destroyed. After that, OnClick skips its cursor check.
        /// </summary>
        private bool handledestroyed;

        public ImageButton()
        {
            imageBtnInstance++;
            // The caption font is sized in pixels rather than points.
            base.Font = new Font("Arial", 11f, FontStyle.Bold, GraphicsUnit.Pixel);
            base.SizeChanged += new EventHandler(this.ImageButton_SizeChanged);
            this.m_bmDisable = null;
            this.m_bmNormal = null;
            this.m_bmHover = null;
            this.m_bmPress = null;
            this.m_bStrechable = false;
            this.m_bInTrans = false;
            this.m_bTextVisible = false;
            this.m_nImgTextDis = 0;
            this.m_stateWnd = AlririoButtonState.NORMAL;
            this.m_bCanClick = true;
            base.Text = "";
            base.BackColor = Color.Transparent;
            // Every invalidation also runs InvalidParent, so in transparent mode the area behind
            // the button is redrawn with it.
            base.Invalidated += new InvalidateEventHandler(this.ImageButton_Invalidated);
            this.TextChanged += new EventHandler(this.ImageButton_TextChanged);
            base.FontChanged += new EventHandler(this.ImageButton_FontChanged);
            this.handledestroyed = false;
            base.HandleDestroyed += new EventHandler(this.ImageButton_HandleDestroyed);
        }

        private void ImageButton_HandleDestroyed(object sender, EventArgs e)
        {
            this.handledestroyed = true;
        }

        /// <summary>
        /// Computes the natural size. The first non-null image, taken in the order normal,
        /// disabled, pressed, hover, sets the base. A visible, non-empty caption adds the gap and
        /// its measured width to the right, and the height becomes the larger of image and caption.
        /// </summary>
        private void RecaculateSize()
        {
            Size empty = new Size(0, 0);
            Bitmap image = null;
            if (this.m_bmNormal != null)
            {
                image = this.m_bmNormal;
            }
            else if (this.m_bmDisable != null)
            {
                image = this.m_bmDisable;
            }
            else if (this.m_bmPress != null)
            {
                image = this.m_bmPress;
            }
            else if (this.m_bmHover != null)
            {
                image = this.m_bmHover;
            }
            if (image != null)
            {
                empty.Width += image.Width;
                empty.Height = image.Height;
            }
            if (this.m_bTextVisible && (base.Text.Length > 0))
            {
                empty.Width += this.m_nImgTextDis;
                Graphics graphics = this.CreateGraphics();
                if (graphics == null)
                {
                    // Without a Graphics the size is left unchanged.
                    return;
                }
                // ToSize truncates the measured size, which is then padded by one pixel each way.
                // Example: a 32x32 image, a gap of 4 and a caption measuring 60.7 by 13.9 give a
                // caption of 61x14, so the button is 32+4+61 = 97 wide and 32 high.
                Size size = graphics.MeasureString(this.Text, base.Font).ToSize();
                graphics.Dispose();
                size.Width++;
                size.Height++;
                empty.Width += size.Width;
                if (size.Height > empty.Height)
                {
                    empty.Height = size.Height;
                }
            }
            // Setting Size raises SizeChanged, whose handler recomputes the same size. As a
            // result, a non-stretchable button snaps back to this size after any resize.
            this.Size = empty;
        }

        /// <summary>
        /// Returns the height needed when the caption wraps within nWidth. nWidth is reduced by
        /// the image width and the gap before the text is measured.
        /// </summary>
        internal int MeasureSize(int nWidth)
        {
            Size sizeCale = new Size(0, 0);
            Bitmap image = this.m_bmNormal ?? this.m_bmDisable ?? this.m_bmPress ?? this.m_bmHover;
            if (image != null)
            {
                sizeCale.Height = image.Height;
                // Example: an nWidth of 200, a 32-pixel-wide image and a gap of 4 leave 164 pixels
                // in which the caption may wrap.
                nWidth = nWidth - image.Width - this.m_nImgTextDis;
            }
            if (this.m_bTextVisible && (base.Text.Length > 0))
            {
                Graphics graphics = this.CreateGraphics();
                if (graphics == null)
                {
                    return 0;
                }
                StringFormat format = Drawing.GetStringFormat(ContentAlignment.MiddleLeft);
                // No trimming, so the full wrapped caption is measured rather than a single line
                // cut short.
                format.Trimming = StringTrimming.None;
                Size sizeString = graphics.MeasureString(this.Text, base.Font, nWidth, format).ToSize();
                sizeString.Height++;
                if (sizeString.Height > sizeCale.Height)
                {
                    sizeCale.Height = sizeString.Height;
                }
                format.Dispose();
                graphics.Dispose();
            }
            return sizeCale.Height;
        }

        /// <summary>
        /// A font change resizes and repaints the control the same way a text change does.
        /// </summary>
        private void ImageButton_FontChanged(object sender, EventArgs pea)
        {
            this.ImageButton_TextChanged(sender, pea);
        }

        private void ImageButton_Invalidated(object sender, InvalidateEventArgs e)
        {
            this.InvalidParent();
        }

        /// <summary>
        /// While the button is not stretchable, any resize is replaced by the natural size from
        /// RecaculateSize.
        /// </summary>
        private void ImageButton_SizeChanged(object sender, EventArgs e)
        {
            if (!this.m_bStrechable)
            {
                this.RecaculateSize();
            }
            base.Invalidate();
        }

        private void ImageButton_TextChanged(object sender, EventArgs e)
        {
            if (!this.m_bStrechable)
            {
                this.RecaculateSize();
            }
            base.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            // Keeps the shared instance count in step with the constructor.
            imageBtnInstance--;
            base.Dispose(disposing);
        }

        public bool GetTransparentComponent()
        {
            return this.m_bInTrans;
        }

        /// <summary>
        /// Only parents that implement IAlririoTransParent are asked to repaint. For any other
        /// parent this does nothing.
        /// </summary>
        public void InvalidParent()
        {
            // Transparent mode must also be on. The parent is asked to repaint only this button's
            // bounds, given in the parent's coordinates.
            if (this.m_bInTrans && (this.Parent != null))
            {
                IAlririoTransParent parent = this.Parent as IAlririoTransParent;
                if (parent != null)
                {
                    parent.OnPaint(this.Bounds);
                }
            }
        }

        /// <summary>
        /// After a click the state is set by where the cursor is now, HOVER if inside and NORMAL if
        /// outside. Exceptions raised while setting the state are swallowed here; those of Click
        /// handlers reach the application.
        /// </summary>
        protected override void OnClick(EventArgs ea)
        {
            try
            {
                // Releases mouse capture and disarms the press before the click is raised.
                this.Capture = false;
                this.m_bCanClick = false;
                // The cursor test is skipped once disposal has begun or the handle has been
                // destroyed.
                if (!this.Disposing && !this.handledestroyed)
                {
                    if (this.ClientRectangle.Contains(base.PointToClient(Control.MousePosition)))
                    {
                        this.m_stateWnd = AlririoButtonState.HOVER;
                    }
                    else
                    {
                        this.m_stateWnd = AlririoButtonState.NORMAL;
                    }
                }
            }
            catch (Exception)
            {
            }
            // Raised even when the state update failed or was skipped.
            base.OnClick(ea);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            this.InvalidParent();
            base.OnEnabledChanged(e);
        }

        protected override void OnMouseDown(MouseEventArgs mea)
        {
            base.OnMouseDown(mea);
            // Only the left button enters PRESS and arms the click. Other buttons leave the state
            // unchanged.
            if (mea.Button == MouseButtons.Left)
            {
                this.m_bCanClick = true;
                this.m_stateWnd = AlririoButtonState.PRESS;
                base.Invalidate();
            }
        }

        protected override void OnMouseEnter(EventArgs ea)
        {
            base.OnMouseEnter(ea);
            this.m_stateWnd = AlririoButtonState.HOVER;
            base.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs ea)
        {
            base.OnMouseLeave(ea);
            this.m_stateWnd = AlririoButtonState.NORMAL;
            base.Invalidate();
        }

        protected override void OnMouseMove(MouseEventArgs mea)
        {
            base.OnMouseMove(mea);
            Rectangle clientRectangle = base.ClientRectangle;
            // Dragging out while pressed shows HOVER with the click disarmed. The state stays
            // HOVER even though the cursor is outside, which lets a return while capture is held
            // go back to PRESS.
            if (clientRectangle.Contains(mea.X, mea.Y))
            {
                if ((this.m_stateWnd == AlririoButtonState.HOVER) && (!this.m_bCanClick && base.Capture))
                {
                    this.m_bCanClick = true;
                    this.m_stateWnd = AlririoButtonState.PRESS;
                    base.Invalidate();
                }
            }
            else if (this.m_stateWnd == AlririoButtonState.PRESS)
            {
                this.m_bCanClick = false;
                this.m_stateWnd = AlririoButtonState.HOVER;
                base.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // In transparent mode the background is left to the parent, which repaints it through
            // InvalidParent.
            if (!this.m_bInTrans)
            {
                this.OnPaintBackground(e);
            }
            // Starts from NormalImage, which is also the fallback for any state whose own bitmap
            // is null.
            Bitmap normal = this.m_bmNormal;
            switch (this.m_stateWnd)
            {
                case AlririoButtonState.NORMAL:
                    // The disabled bitmap is used only in the NORMAL state, and only when the
                    // button is disabled.
                    if (base.Enabled)
                    {
                        normal = this.m_bmNormal;
                        break;
                    }
                    if (this.m_bmDisable != null)
                    {
                        normal = this.m_bmDisable;
                    }
                    break;

                case AlririoButtonState.HOVER:
                    if (this.m_bmHover != null)
                    {
                        normal = this.m_bmHover;
                    }
                    break;

                case AlririoButtonState.PRESS:
                    if (this.m_bmPress != null)
                    {
                        normal = this.m_bmPress;
                    }
                    break;

                default:
                    normal = this.m_bmNormal;
                    break;
            }
            // The caller's text rendering hint is saved here and restored at the end, so the
            // anti-aliased setting does not carry over to later drawing on this Graphics.
            TextRenderingHint textRenderingHint = e.Graphics.TextRenderingHint;
            e.Graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            if (!this.m_bTextVisible)
            {
                if (normal != null)
                {
                    // Without a caption the image is stretched to fill the whole client area.
                    e.Graphics.DrawImage(normal, this.ClientRectangle, new Rectangle(0, 0, normal.Size.Width, normal.Size.Height), GraphicsUnit.Pixel);
                }
            }
            else
            {
                Rectangle rectangle4 = base.ClientRectangle;
                if (normal != null)
                {
                    // With a caption the image keeps its natural size, sits at the left edge and
                    // is centred vertically. Example: a 40-pixel-high client and a 24-pixel-high
                    // image give a top of 20 - 12 = 8.
                    Rectangle rect = new Rectangle(rectangle4.Left, rectangle4.Top + (rectangle4.Height / 2) - (normal.Size.Height / 2), normal.Size.Width, normal.Size.Height);
                    e.Graphics.DrawImage(normal, rect);
                    // The caption gets the rest of the width, starting after the image and the
                    // gap: for example at x = 28 for a 24-pixel image and a gap of 4.
                    rectangle4 = new Rectangle(rectangle4.Left + rect.Width + this.m_nImgTextDis, rectangle4.Top, rectangle4.Width - (rect.Width + this.m_nImgTextDis), rectangle4.Height);
                }
                StringFormat stringFormat = Drawing.GetStringFormat(ContentAlignment.MiddleLeft);
                // The brush is borrowed from the shared allocator and handed back after drawing.
                SolidBrush brush = AllocatorSingleton.GetSolidBrush(base.ForeColor);
                // A caption too long for its area is cut at a word and ends with an ellipsis.
                stringFormat.Trimming = StringTrimming.EllipsisWord;
                e.Graphics.DrawString(this.Text, this.Font, brush, rectangle4, stringFormat);
                stringFormat.Dispose();
                AllocatorSingleton.ReturnSolidBrush(brush);
            }
            e.Graphics.TextRenderingHint = textRenderingHint;
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            this.InvalidParent();
            base.OnVisibleChanged(e);
        }

        /// <summary>
        /// Only stores the flag; no repaint is triggered.
        /// </summary>
        public void SetTransparentComponent(bool bValue)
        {
            this.m_bInTrans = bValue;
        }

        [Category("AlririoEmpowering")]
        public bool Strechable
        {
            get => 
                this.m_bStrechable;
            set
            {
                // Turning stretching off snaps the size back to the natural one.
                this.m_bStrechable = value;
                if (!this.m_bStrechable)
                {
                    this.RecaculateSize();
                }
                base.Invalidate();
            }
        }

        [Category("AlririoEmpowering")]
        public bool TextVisiable
        {
            get => 
                this.m_bTextVisible;
            set
            {
                this.m_bTextVisible = value;
                if (!this.m_bStrechable)
                {
                    this.RecaculateSize();
                }
                // Raising TextChanged runs ImageButton_TextChanged, which resizes again unless the
                // button is stretchable and then repaints.
                this.OnTextChanged(new EventArgs());
            }
        }

        [Category("AlririoEmpowering")]
        public Bitmap NormalImage
        {
            get => 
                this.m_bmNormal;
            set
            {
                // Any image change resizes the control, because the first non-null image in
                // RecaculateSize's order sets the base size.
                this.m_bmNormal = value;
                if (!this.m_bStrechable)
                {
                    this.RecaculateSize();
                }
                base.Invalidate();
            }
        }

        [Category("AlririoEmpowering")]
        public Bitmap DisabledImage
        {
            get => 
                this.m_bmDisable;
            set
            {
                this.m_bmDisable = value;
                if (!this.m_bStrechable)
                {
                    this.RecaculateSize();
                }
                base.Invalidate();
            }
        }

        [Category("AlririoEmpowering")]
        public Bitmap HoveredImage
        {
            get => 
                this.m_bmHover;
            set
            {
                this.m_bmHover = value;
                if (!this.m_bStrechable)
                {
                    this.RecaculateSize();
                }
                base.Invalidate();
            }
        }

        [Category("AlririoEmpowering")]
        public Bitmap PressedImage
        {
            get => 
                this.m_bmPress;
            set
            {
                this.m_bmPress = value;
                if (!this.m_bStrechable)
                {
                    this.RecaculateSize();
                }
                base.Invalidate();
            }
        }

        /// <summary>
        /// Private state that decides which bitmap OnPaint draws.
        /// </summary>
        private enum AlririoButtonState
        {
            NORMAL,
            HOVER,
            PRESS
        }
    }
}
