/*
 * Draws a 38-pixel animated logo button: a strip image slides across a background behind a rounded
 * mask, and an edge, hover or pressed image is laid on top. Two Windows Forms timers take turns.
 * timer1 waits (10 s by default), and its tick hands over to animationTimer, which advances the
 * offset j every 50 ms for 138 frames and then hands back to timer1 if animation is still on.
 * OnPaint builds each frame in an offscreen bitmap, fills the corner mask Reg with gray and clears
 * those gray pixels to transparent. Mouse handlers set the hover and pressed flags and repaint,
 * and InvalidParent asks a cooperating parent to repaint behind the control.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Drawing.Imaging;
using Alririo.Empowering.DrawingTools;

namespace Alririo.Empowering.Windows.Forms.ElogoAnimation
{
    [ToolboxBitmap(typeof(global::System.Windows.Forms.UserControl))]
    public partial class eLogoAnimation : UserControl, IAlririoControl
    {
        private System.ComponentModel.IContainer components = null;
        private Image animationEdge;
        private Image animationBackground;
        private Image animationStrip;
        private Image _hoverImage;
        private Image _pressedImage;
        /// <summary>
        /// Frame counter and leftward pixel offset of the strip image; it runs 1 to 138 during a
        /// pass and is reset to 0 at the end. Loops in OnPaint declare locals also named j that
        /// hide this field.
        /// </summary>
        private int j = 0;
        /// <summary>
        /// Gray brush used to fill Reg; OnPaint later treats pixels of exactly Color.Gray in the
        /// border bands as background and clears them.
        /// </summary>
        Brush b;
        /// <summary>
        /// Corner mask built once in the constructor and refilled on every paint.
        /// </summary>
        Region Reg;
        /// <summary>
        /// When false, a pass that finishes does not restart timer1, so the loop ends after the
        /// current pass.
        /// </summary>
        bool _isAnimation = true;
        private Timer animationTimer;
        /// <summary>
        /// Pause timer between passes; its Tick is wired to StartAnimation in the Load handler.
        /// </summary>
        private Timer timer1;
        bool _isMouseHover = false;
        bool _isMousePressed = false;
        /// <summary>
        /// Set through SetTransparentComponent; InvalidParent does nothing unless it is true.
        /// </summary>
        bool m_bInTrans = false;
        /// <summary>
        /// Chosen once at construction; selects which mask, offsets, pixel bands and overlay rules
        /// OnPaint uses.
        /// </summary>
        bool istransparency = true;

        /// <summary>
        /// Builds the control in transparent mode, matching the other constructor called with true.
        /// </summary>
        public eLogoAnimation()
        {
            InitializeComponent();

            // DoubleBuffer and AllPaintingInWmPaint keep the per-frame repaint from flickering;
            // SupportsTransparentBackColor lets BackColor be Transparent.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            animationEdge = null;
            animationBackground = null;
            animationStrip = null;
            _hoverImage = null;
            _pressedImage = null;

            // Default wait of 10 000 ms before each pass; DelayPerFrame changes it.
            timer1 = new Timer();
            timer1.Interval = 10000;

            animationTimer = new Timer();
            // 50 ms per frame by default, so a 138-frame pass lasts about 6.9 s; DelayPerLoop
            // changes it.
            animationTimer.Interval = 50;
            animationTimer.Tick += new EventHandler(animationTimer_Tick);

            this.BackColor = Color.Transparent;

            b = new SolidBrush(Color.Gray);
            Reg = CreateRegion();
        }

        /// <summary>
        /// Istrans false gives an opaque control clipped to a shape from the resource bitmap, with
        /// the wider mask from CreateRegionForNonTransparentForm.
        /// </summary>
        public eLogoAnimation(bool Istrans)
        {
            InitializeComponent();
            istransparency = Istrans;

            this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor |
                ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            animationEdge = null;
            animationBackground = null;
            animationStrip = null;
            _hoverImage = null;
            _pressedImage = null;

            timer1 = new Timer();
            timer1.Interval = 10000;

            animationTimer = new Timer();
            animationTimer.Interval = 50;
            animationTimer.Tick += new EventHandler(animationTimer_Tick);

            b = new SolidBrush(Color.Gray);
            if (!istransparency)
            {
                Image i = Alririo.Empowering.Windows.Forms.ELogoAnimation.ElogoAnimationRes.Region;
                this.BackColor = SystemColors.Control;
                // Clips the control itself to the shape derived from the bitmap, so nothing
                // outside it is drawn; the image is disposed once the region exists.
                this.Region = BitmapToRegion.ConvertWithFullTransparent((Bitmap)i, BitmapToRegion.TransparencyMode.ColorKeyTransparent);
                Reg = CreateRegionForNonTransparentForm();
                i.Dispose();
            }
            else
            {
                this.BackColor = Color.Transparent;
                Reg = CreateRegion();
            }
        }


        /// <summary>
        /// A pass already running still plays to frame 138, but afterwards no new pause is
        /// scheduled.
        /// </summary>
        public void Stop()
        {
            timer1.Stop();
            _isAnimation = false;
            InvalidParent();
        }

        /// <summary>
        /// The next pass begins after timer1's interval, and only if StartAnimation was attached to
        /// timer1 in Load.
        /// </summary>
        public void Start()
        {
            timer1.Start();
            _isAnimation = true;
            InvalidParent();
        }


        #region Public Properties

        public Image HoverImage {
            get {
                return _hoverImage;
            }

            set {
                _hoverImage = value;
            }
        }


        public Image PressedImage {
            get {
                return _pressedImage;
            }

            set {
                _pressedImage = value;
            }
        }

        public Image AniBackgroundImage
        {
            get
            {
                return animationBackground;
            }
            set
            {
                animationBackground = value;
            }
        }
        public Image AniStripImage
        {
            get
            {
                return animationStrip;
            }
            set
            {
                animationStrip = value;
            }
        }
        public Image AniEdgeImage
        {
            get
            {
                return animationEdge;
            }
            set
            {
                animationEdge = value;
            }
        }
        /// <summary>
        /// Sets timer1's interval, which is the wait before each pass, not the time between frames.
        /// Windows Forms timers reject values below 1.
        /// </summary>
        public int DelayPerFrame
        {
            set
            {
                timer1.Interval = value;
            }
        }
        /// <summary>
        /// Sets animationTimer's interval, which is the time between frames within a pass.
        /// </summary>
        public int DelayPerLoop
        {
            set
            {
                animationTimer.Interval = value;                
            }
        }
        #endregion
        /// <summary>
        /// Order matters: background, then the strip shifted left by j, then the gray mask, then
        /// clearing of gray pixels in the border bands. Overlays go straight onto e.Graphics
        /// afterwards, so their gray pixels are never cleared.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            Bitmap bmp = new Bitmap(38, 38);
            Graphics g = Graphics.FromImage(bmp);
            if (istransparency)
            {
                if (animationBackground != null) g.DrawImage(animationBackground, -1.3f, -0.2f, animationBackground.Width, animationBackground.Height);
                // Example: with j = 40 the strip's left edge sits at x = -45.8, and each tick
                // slides it one more pixel left.
                if (animationStrip != null) g.DrawImage(animationStrip, -5.8f - j, -0.1f, animationStrip.Width, animationStrip.Height);
                g.FillRegion(b, Reg);
                // Clears gray in the top rows 0–6 and bottom rows 32–37 across the full width; the
                // local j here hides the field.
                for (int i = 0; i < 38; i++)
                {
                    for (int j = 0; j < 7; j++)
                        if (bmp.GetPixel(i, j).ToArgb() == Color.Gray.ToArgb()) bmp.SetPixel(i, j, Color.Transparent);
                    for (int j = 32; j < 38; j++)
                        if (bmp.GetPixel(i, j).ToArgb() == Color.Gray.ToArgb()) bmp.SetPixel(i, j, Color.Transparent);
                }
                // Then the left columns 0–3 and right columns 34–37 for rows 7–31. Gray pixels
                // that come from the images inside these bands are cleared too.
                for (int j = 7; j < 32; j++)
                {
                    for (int i = 0; i < 4; i++)
                        if (bmp.GetPixel(i, j).ToArgb() == Color.Gray.ToArgb()) bmp.SetPixel(i, j, Color.Transparent);
                    for (int i = 34; i < 38; i++)
                        if (bmp.GetPixel(i, j).ToArgb() == Color.Gray.ToArgb()) bmp.SetPixel(i, j, Color.Transparent);
                }
                // These single pixels near the four corners of the inner area are cleared whatever
                // their color; most lie outside the bands the loops test.
                bmp.SetPixel(4, 7, Color.Transparent);
                bmp.SetPixel(4, 8, Color.Transparent);
                bmp.SetPixel(4, 30, Color.Transparent);
                bmp.SetPixel(4, 31, Color.Transparent);
                bmp.SetPixel(3, 30, Color.Transparent);
                bmp.SetPixel(3, 7, Color.Transparent);
                bmp.SetPixel(3, 8, Color.Transparent);
                bmp.SetPixel(3, 29, Color.Transparent);
                bmp.SetPixel(31, 7, Color.Transparent);
                bmp.SetPixel(31, 8, Color.Transparent);
                bmp.SetPixel(31, 30, Color.Transparent);
                bmp.SetPixel(31, 31, Color.Transparent);
                bmp.SetPixel(32, 31, Color.Transparent);
                bmp.SetPixel(32, 30, Color.Transparent);
                bmp.SetPixel(32, 29, Color.Transparent);
                bmp.SetPixel(32, 7, Color.Transparent);
                bmp.SetPixel(32, 8, Color.Transparent);
                bmp.SetPixel(32, 9, Color.Transparent);
                bmp.SetPixel(32, 10, Color.Transparent);
                bmp.SetPixel(33, 7, Color.Transparent);
                bmp.SetPixel(33, 8, Color.Transparent);
                bmp.SetPixel(33, 9, Color.Transparent);
                bmp.SetPixel(33, 10, Color.Transparent);
                bmp.SetPixel(33, 11, Color.Transparent);
                bmp.SetPixel(33, 31, Color.Transparent);
                bmp.SetPixel(33, 30, Color.Transparent);
                bmp.SetPixel(33, 29, Color.Transparent);
                bmp.SetPixel(33, 28, Color.Transparent);
                e.Graphics.DrawImage(bmp, 0, 0, 38, 38);
                // Pressed outranks hover because MouseDown sets both flags. If the active state
                // has no image, the edge image is drawn instead.
                if ((_isMousePressed == true) && (_pressedImage != null))
                { 
                    e.Graphics.DrawImage(_pressedImage, -1, 0.8f, _pressedImage.Width - 0.7f, _pressedImage.Height - 0.7f); 
                }
                else if ((_isMouseHover == true) && (_hoverImage != null))
                {
                    e.Graphics.DrawImage(_hoverImage, -1, 0.8f, _hoverImage.Width - 0.7f, _hoverImage.Height - 0.7f);
                }
                else
                {
                    if (animationEdge != null) e.Graphics.DrawImage(animationEdge, -1, 0.8f, animationEdge.Width - 0.7f, animationEdge.Height - 0.7f);
                }
            }
            else
            {
                // Opaque mode uses other offsets and bands (rows 0–8 and 31–37, columns 0–3 and
                // 33–37) to match its wider mask, and skips the pixel touch-ups.
                if (animationBackground != null) g.DrawImage(animationBackground, 0.2f, 0.5f, animationBackground.Width + 0.2f, animationBackground.Height);
                if (animationStrip != null) g.DrawImage(animationStrip, -4f - j, 0.7f, animationStrip.Width, animationStrip.Height);
                g.FillRegion(b, Reg);
                for (int i = 0; i < 38; i++)
                {
                    for (int j = 0; j < 9; j++)
                        if (bmp.GetPixel(i, j).ToArgb() == Color.Gray.ToArgb()) bmp.SetPixel(i, j, Color.Transparent);
                    for (int j = 31; j < 38; j++)
                        if (bmp.GetPixel(i, j).ToArgb() == Color.Gray.ToArgb()) bmp.SetPixel(i, j, Color.Transparent);
                }
                for (int j = 7; j < 32; j++)
                {
                    for (int i = 0; i < 4; i++)
                        if (bmp.GetPixel(i, j).ToArgb() == Color.Gray.ToArgb()) bmp.SetPixel(i, j, Color.Transparent);
                    for (int i = 33; i < 38; i++)
                        if (bmp.GetPixel(i, j).ToArgb() == Color.Gray.ToArgb()) bmp.SetPixel(i, j, Color.Transparent);
                }

                e.Graphics.DrawImage(bmp, 0, 0, 38, 38);
                // Here the edge image is drawn only when neither flag is set; hovering or pressing
                // without a matching image leaves no overlay.
                if ((_isMousePressed == false) && (_isMouseHover == false))
                { 
                    if (animationEdge != null) e.Graphics.DrawImage(animationEdge, 0.8f, 2, animationEdge.Width, animationEdge.Height - 0.8f); 
                }
                else if ((_isMousePressed == true) && (_pressedImage != null))
                { 
                    e.Graphics.DrawImage(_pressedImage, 0.8f, 2, _pressedImage.Width, _pressedImage.Height - 0.8f); 
                }
                else if ((_isMouseHover == true) && (_hoverImage != null))
                { 
                    e.Graphics.DrawImage(_hoverImage, 0.8f, 2, _hoverImage.Width, _hoverImage.Height - 0.8f); 
                }
            }
            g.Dispose();
            bmp.Dispose();
        }

        /// <summary>
        /// Returns the 38x38 square minus an ellipse spanning x 1–34: the four corners plus the
        /// whole strip x 34–37. The caller owns the result.
        /// </summary>
        private Region CreateRegion()
        {
            GraphicsPath backingPath = new GraphicsPath(FillMode.Alternate);
            backingPath.AddEllipse(new Rectangle(1, 0, 33, 38));

            Rectangle rect = new Rectangle(0, 0, 38, 38);
            Region outsideRegion = new Region(backingPath);
            Region insideRegion = new Region(rect);
            // The temporary path and ellipse region are disposed here; only the resulting region
            // survives, kept in Reg.
            insideRegion.Exclude(outsideRegion);
            backingPath.Dispose();
            outsideRegion.Dispose();
            return insideRegion;
        }
        /// <summary>
        /// Same as CreateRegion but with an ellipse 37 wide, so only thin slivers remain at the
        /// right edge.
        /// </summary>
        private Region CreateRegionForNonTransparentForm()
        {
            GraphicsPath backingPath = new GraphicsPath(FillMode.Alternate);
            backingPath.AddEllipse(new Rectangle(1, 0, 37, 38));

            Rectangle rect = new Rectangle(0, 0, 38, 38);
            Region outsideRegion = new Region(backingPath);
            Region insideRegion = new Region(rect);
            insideRegion.Exclude(outsideRegion);
            backingPath.Dispose();
            outsideRegion.Dispose();
            return insideRegion;
        }
        /// <summary>
        /// Tick handler for timer1: ends the pause and starts stepping frames.
        /// </summary>
        public void StartAnimation(Object sender, EventArgs e)
        {
            timer1.Stop();
            animationTimer.Start();
        }
        /// <summary>
        /// Each tick moves the strip one pixel, then repaints at once with Refresh, and repaints
        /// the parent area when transparent mode is set.
        /// </summary>
        void animationTimer_Tick(object sender, EventArgs e)
        {
            j = j + 1;
            this.Refresh();
            InvalidParent();
            // The frame with j = 138 has already been painted before this reset, so a pass shows
            // offsets 1 through 138.
            if (j == 138)
            {
                j = 0;
                animationTimer.Stop();
                if (_isAnimation)
                    timer1.Start();
            }
        }
        /// <summary>
        /// Stores the flag read by InvalidParent and the mouse handlers; it does not repaint by
        /// itself.
        /// </summary>
        public void SetTransparentComponent(Boolean bValue)
        {
            m_bInTrans = bValue;
        }

        public Boolean GetTransparentComponent()
        {
            return m_bInTrans;
        }

        /// <summary>
        /// Asks the host to repaint this control's bounds only when transparent mode is set and the
        /// parent implements IAlririoTransParent. Otherwise it does nothing.
        /// </summary>
        public void InvalidParent()
        {
            IAlririoTransParent target_parent;
            if (m_bInTrans)
            {
                if (Parent != null)
                {
                    target_parent = Parent as IAlririoTransParent;
                    if (target_parent != null)
                    {
                        target_parent.OnPaint(Bounds);
                    }
                }
            }
        }

        /// <summary>
        /// Left button only; the guard skips the repaint when both flags are already set.
        /// </summary>
        private void eLogoAnimation_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left && (!(_isMouseHover && _isMousePressed)))
            {
                _isMouseHover = true;
                _isMousePressed = true;
                Refresh();
                if (m_bInTrans) InvalidParent();
            }
        }

        /// <summary>
        /// Repaints only on the change into hover, not on every hover event.
        /// </summary>
        private void eLogoAnimation_MouseHover(object sender, EventArgs e)
        {
            if (!(_isMouseHover))
            {
                _isMouseHover = true;
                Refresh();
                if (m_bInTrans) InvalidParent();
            }
        }

        /// <summary>
        /// Starts the first pause at load. StartAnimation is attached only if _isAnimation is true
        /// at this moment; without it timer1 ticks trigger no pass.
        /// </summary>
        private void eLogoAnimation_Load(object sender, EventArgs e)
        {
            timer1.Start();
            if (_isAnimation)
                timer1.Tick += new System.EventHandler(StartAnimation);
        }

        /// <summary>
        /// Clears both flags so the next paint falls back to the edge image.
        /// </summary>
        private void eLogoAnimation_MouseLeave(object sender, EventArgs e)
        {
            if (_isMouseHover || _isMousePressed)
            {
                _isMouseHover = false;
                _isMousePressed = false;
                Refresh();
                if (m_bInTrans) InvalidParent();
            }
        }

        /// <summary>
        /// Keeps hover set because the pointer is still over the control after release, so the
        /// hover image shows next.
        /// </summary>
        private void eLogoAnimation_MouseUp(object sender, MouseEventArgs e)
        {
            if (_isMousePressed || _isMouseHover)
            {
                _isMousePressed = false;
                _isMouseHover = true;
                Refresh();
                if (m_bInTrans) InvalidParent();
            }
        }     
    }
}
