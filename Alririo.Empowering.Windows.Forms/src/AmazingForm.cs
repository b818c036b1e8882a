/*
 * Shows a borderless, topmost, layered popup around a screen point. The popup holds a center
 * image, an app-name image beside it and a tooltip panel below it, all composed into one 32-bit
 * ARGB bitmap that is handed to WIN32.ApplyPerPixelFormMap. The constructor stores the images and
 * builds the tooltip bitmap from the form's Text. When the form becomes visible, it sizes and
 * places the window, then CreateMap composes the frame at the scale m_nStep / g_nStep, either at
 * once or grown by the timer. Mouse input on the popup is forwarded to the calling AmazingButton
 * in that button's client coordinates. The popup closes itself when the cursor leaves the center
 * image, the form loses focus or the mouse leaves it, and m_bHasClosed then stops further
 * forwarding.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Alririo.Empowering.DrawingTools;
using Alririo.Empowering.Windows.Forms.Cache;
using Alririo.Empowering.Windows.Forms.Resources;
using Alririo.Empowering.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Imaging;
using Microsoft.Win32;

namespace Alririo.Empowering.Windows.Forms
{
    internal class AmazingForm : Form
    {
        private Container components = null;
        internal AmazingButton caller = null;

        /// <summary>
        /// Set once the Closed event has run. Click forwarding, mouse-move handling and the timer's
        /// cursor check all test it, so nothing is forwarded or closed again after closing.
        /// </summary>
        private bool m_bHasClosed = false;
        /// <summary>
        /// True between a press and a release on the popup; CreateMap reads it to draw the
        /// darkening mask over the center image.
        /// </summary>
        private bool m_bPressed = false;
        /// <summary>
        /// Current animation step. CreateMap scales images by m_nStep / g_nStep, so 10 draws at
        /// half size and 20 at full size.
        /// </summary>
        private int m_nStep = 10;
        /// <summary>
        /// Overlay colour for the pressed state: black at alpha 80 of 255, laid over the center
        /// image through BitmapToRegion.CreateMask.
        /// </summary>
        private Color m_clrMask = Color.FromArgb(80, 0, 0, 0);

        StringFormat m_formatText = StringFormat.GenericDefault;
        private Bitmap m_bmCenter = null;
        private Bitmap m_bmAppName = null;
        private Bitmap m_bmTooltips = null;
        private Bitmap m_bmForm = null;
        private Point m_posForm;
        private Point m_posCenter;
        /// <summary>
        /// Count of live instances, raised in the constructor and lowered in Dispose.
        /// </summary>
        private static int amazingfrmInstance = 0;
        /// <summary>
        /// Horizontal space reserved inside the tooltip's middle slice; text is wrapped and clamped
        /// to H_M.Width minus this value.
        /// </summary>
        private static int g_TooltipsMarginW = 22;
        private static int g_TooltipsMarginH = 0;
        private static int g_AppNameMargineW = 2;
        private static int g_AppNameMargineH = 0;
        private static TextRenderingHint g_hintRenderHint = TextRenderingHint.AntiAliasGridFit;
        /// <summary>
        /// Full-size step; the animation runs m_nStep up to this value, one step per timer tick.
        /// </summary>
        private static int g_nStep = 20;
        /// <summary>
        /// Set by MouseDown so that the focus loss a press can bring only clears this flag instead
        /// of closing the popup.
        /// </summary>
        private bool isMousedown = false;

        /// <summary>
        /// Set by the caller; when true, showing starts at half size and lets the timer grow the
        /// images.
        /// </summary>
        internal bool m_bAnimation = false;
        internal AmazingButton.AnimationStyle m_enumAnimationType = AmazingButton.AnimationStyle.EXPAND;
        private Timer m_timerAnimatin = new Timer();

        /// <summary>
        /// Registry path under HKEY_LOCAL_MACHINE read by AutoAdjustPostion.
        /// </summary>
        private readonly string ETFREG = "Software\\Alririo\\Empowering Technology 2.5\\Framework";
        private string autoOn = "";
        /// <summary>
        /// True when the registry value AutoOn is 1. The app-name image and the window bounds then
        /// move to the left of the center image when they would pass the primary screen's right
        /// edge.
        /// </summary>
        public bool AutoOn
        {
            get
            {
                if (string.IsNullOrEmpty(autoOn))
                {
                    // The registry is read only on the first access and the result is cached as
                    // text, so a registry change during this form's life is not seen.
                    autoOn = AutoAdjustPostion() ? "Enabled" : "Disabled";
                }
                return autoOn == "Enabled";
            }
        }
        /// <summary>
        /// posCenter is a screen point. After the shift below, the center image is centered on it,
        /// the app name is drawn beside it and the tooltip under it.
        /// </summary>
        public AmazingForm(Point posCenter, Bitmap bmCenter, Bitmap bmAppName, string strTooltip, EventHandler eventClicked, EventHandler eventClosed)
        {
            //Record the amount of the opens instance
            amazingfrmInstance++;
            InitializeComponent();
            
            m_timerAnimatin.Interval = 10;
            m_timerAnimatin.Tick += new EventHandler(m_timerAnimatin_Tick);

            Text = strTooltip;
            
            m_bmCenter = bmCenter;
            m_bmAppName = bmAppName;
            
            m_posCenter = posCenter;
            // Moves the anchor up 17 pixels; every later position, including the close-test
            // rectangle, uses the shifted point.
            m_posCenter.Y -= 17;
            // This handler is attached before AmazingForm_Click, so the given click handler runs
            // first and the caller's click is forwarded after it.
            this.Click += eventClicked;
            Closing += new System.ComponentModel.CancelEventHandler(AmazingForm_Closing);
            // Attached before AmazingForm_Closed, so the given handler still sees m_bHasClosed as
            // false.
            Closed += eventClosed;
            Closed += new EventHandler(AmazingForm_Closed);
            this.Click += new EventHandler(AmazingForm_Click);
            this.MouseLeave += new EventHandler(AmazingForm_MouseLeave);
            this.MouseMove += new MouseEventHandler(AmazingForm_MouseMove);
            this.MouseDown += new MouseEventHandler(AmazingForm_MouseDown);

            this.GiveFeedback += new GiveFeedbackEventHandler(AmazingForm_GiveFeedback);
            this.LostFocus += new EventHandler(AmazingForm_LostFocus);
            this.MouseUp += new MouseEventHandler(AmazingForm_MouseUp);

            // Text must be set before this call because the tooltip bitmap is built from it;
            // reading Handle inside it also creates the window handle here.
            CreateTooltipsMap();
        }
        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(350, 248);
            this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(208, 240, 251);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AmazingForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "AmazingForm";
            this.TopMost = true;

        }

        /// <summary>
        /// The layered extended style is added on every read, so the window handle is created as a
        /// layered window, which is what lets the 32-bit ARGB map give per-pixel transparency.
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cps = base.CreateParams;
                cps.ExStyle |= 0x00080000; // WS_EX_LAYERED
                return cps;
            }
        }
        /// <summary>
        /// Stops the timer first so no tick rebuilds the map while bitmaps are freed. The form owns
        /// m_formatText, the composed map and the tooltip bitmap, and frees them whatever the value
        /// of disposing; the center and app-name bitmaps come from outside and are left alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            m_timerAnimatin.Stop();

            //Closing the opens instance
            amazingfrmInstance--;
            if (m_formatText != null)
            {
                m_formatText.Dispose();
            }
            if (m_bmForm != null)
            {
                m_bmForm.Dispose();
            }
            if (m_bmTooltips != null)
            {
                m_bmTooltips.Dispose();
            }
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        //Auto Center Image position
        private bool AutoAdjustPostion()
        {
            // Opened read-only; a missing key leaves the feature off.
            RegistryKey key = Registry.LocalMachine.OpenSubKey(ETFREG, false);
            if (key == null)
            {
                return false;
            }

            // Only a value that converts to the integer 1 turns the feature on; a missing or empty
            // value, or any other number, leaves it off.
            object logLevel = key.GetValue("AutoOn", null);
            if (logLevel == null || string.IsNullOrEmpty(logLevel.ToString()))
            {
                return false;
            }

            return Convert.ToInt32(logLevel) == 1 ? true : false;
        }

        /// <summary>
        /// The given click handler has already run by now. This forwards the click to the
        /// AmazingButton that opened the popup, unless the popup has closed.
        /// </summary>
        private void AmazingForm_Click(object sender, EventArgs e)
        {
            if (m_bHasClosed == false)
            {
                if (caller != null)
                {
                    caller.InvokeClick();
                }
            }
            
        }       

        /// <summary>
        /// Leaving the popup closes it; Owner is cleared first, as before every Close in this
        /// class.
        /// </summary>
        private void AmazingForm_MouseLeave(object sender, EventArgs e)
        {
            Owner = null;
            Close();
        }

        /// <summary>
        /// A press sets isMousedown, so the focus loss that follows it only resets the flag; any
        /// other focus loss closes the popup.
        /// </summary>
        private void AmazingForm_LostFocus(object sender, EventArgs e)
        {
            // Mono raises LostFocus again while Close disposes the form: closing then would recurse.
            if (!isMousedown && !Disposing)
            {
                Owner = null;
                Close();
            }
            else
            {
                isMousedown = false;
            }
        }

        /// <summary>
        /// Positions arrive in the popup's client coordinates. They are turned into screen
        /// coordinates and then into the caller's client coordinates, so the button sees the move
        /// as if it were over itself.
        /// </summary>
        private void AmazingForm_MouseMove(object sender, MouseEventArgs e)
        {
            if (caller != null && m_bHasClosed == false)
            {
                Point pt = this.PointToScreen(new Point(e.X, e.Y));
                pt = caller.PointToClient(pt);
                MouseEventArgs ex = new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta);
                caller.InvokeMouseMove(ex);
            }

            if (m_bmForm != null && m_bHasClosed == false)
            {
                // The test rectangle is the unscaled center image around m_posCenter in screen
                // coordinates, converted to client ones. Example: anchor (500, 300) and a 48 by 48
                // image give the screen rectangle (476, 276, 48, 48). A move outside it closes the
                // popup, even over the app name or the tooltip.
                Rectangle rectEx = new Rectangle(m_posCenter.X - m_bmCenter.Width / 2, m_posCenter.Y - m_bmCenter.Height / 2, m_bmCenter.Width, m_bmCenter.Height);
                rectEx = this.RectangleToClient(rectEx);
                if (rectEx.Contains(e.X, e.Y) == false)
                {
                    Owner = null;
                    Close();
                }
            }
        }

        /// <summary>
        /// Forwards the press to the caller, then redraws once in the pressed state; m_bPressed
        /// keeps repeated presses from rebuilding the map again.
        /// </summary>
        private void AmazingForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (caller != null)
            {
                Point pt = this.PointToScreen(new Point(e.X, e.Y));
                pt = caller.PointToClient(pt);
                MouseEventArgs ex = new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta);
                caller.InvokeMouseDown(ex);
            }

            if (m_bPressed == false && this.Disposing == false && this.Visible == true)
            {
                m_bPressed = true;
                CreateMap();
                WIN32.ApplyPerPixelFormMap(this, m_bmForm);
            }
            
            isMousedown = true;
        }
        //For Feel UX 2 Drag and Drop
        private void AmazingForm_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Drag-and-drop feedback raised on the popup is passed straight to the caller.
            if (caller != null)
            {
                caller.InvokeGiveFeedback(e);
            }
        }

        private void AmazingForm_MouseUp(object sender, MouseEventArgs e)
        {
            if (caller != null)
            {
                // Uses the cursor's current screen position rather than e's coordinates, converted
                // into the caller's client coordinates.
                Point pt = caller.PointToClient(Control.MousePosition);
                MouseEventArgs ex = new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta);
                caller.InvokeMouseUp(ex);
            }

            // Only a release that follows a press redraws, restoring the unpressed map.
            if (m_bPressed == true && this.Disposing == false && this.Visible == true)
            {
                m_bPressed = false;
                CreateMap();
                WIN32.ApplyPerPixelFormMap(this, m_bmForm);
            }
        }

        /// <summary>
        /// Builds the tooltip panel from four resource slices stacked top to bottom: H_TT, H_T, H_M
        /// drawn at the text's height with the text over it, and H_B. With empty Text no bitmap is
        /// kept, and CreateMap then draws no tooltip.
        /// </summary>
        private void CreateTooltipsMap()
        {
            //If already been created, destroy and create a new one.
            if (m_bmTooltips != null)
            {
                m_bmTooltips.Dispose();
                m_bmTooltips = null;
            }

            //If please give a Text
            if (Text.Length == 0)
            {
                return;
            }
            // AdjustLocationSize applies the same settings, so both methods measure the text
            // alike.
            m_formatText.FormatFlags = StringFormatFlags.NoClip;
            m_formatText.Trimming = StringTrimming.None;
            m_formatText.LineAlignment = StringAlignment.Center;
            m_formatText.Alignment = StringAlignment.Near;

            Graphics g = Graphics.FromHwnd(this.Handle);
            g.TextRenderingHint = g_hintRenderHint;
            SizeF sizeText = g.MeasureString(Text, Font, Resources.AmazingForm.H_M.Width - g_TooltipsMarginW, m_formatText);

            //Calculate the height of the toolstips.
            Size sizeTooTipsWindow = sizeText.ToSize();
            // One pixel is added in each direction, then the width is capped at the wrap width.
            // Example: a measured 150 by 28 becomes 151 by 29; with H_M 200 wide the cap is 178,
            // so the width stays 151.
            sizeTooTipsWindow.Height++;
            sizeTooTipsWindow.Width++;
            if (sizeTooTipsWindow.Width > Resources.AmazingForm.H_M.Width - g_TooltipsMarginW)
            {
                sizeTooTipsWindow.Width = Resources.AmazingForm.H_M.Width - g_TooltipsMarginW;
            }
            // The bitmap height is the two top slices, the text height and the bottom slice; its
            // width is the top slice's width.
            int nHeight = Resources.AmazingForm.H_TT.Height + Resources.AmazingForm.H_T.Height + sizeTooTipsWindow.Height + Resources.AmazingForm.H_B.Height;
            g.Dispose();

            //Get the map of the tooltips.
            m_bmTooltips = new Bitmap(Resources.AmazingForm.H_TT.Width, nHeight, PixelFormat.Format32bppArgb);
            Graphics gTooltips = Graphics.FromImage(m_bmTooltips);
            
            nHeight = 0;

            //Please See the structure of the tooltips.
            if (Resources.AmazingForm.H_TT != null)
            {
                Bitmap bmTTop = Resources.AmazingForm.H_TT;
                Rectangle rect = new Rectangle(0, nHeight, bmTTop.Width, bmTTop.Height);
                Drawing.DrawTexture(gTooltips, rect, bmTTop);
                nHeight += rect.Height;
            }
            if (Resources.AmazingForm.H_T != null)
            {
                Bitmap bmTop = Resources.AmazingForm.H_T;
                Rectangle rect = new Rectangle(0, nHeight, bmTop.Width, bmTop.Height);
                Drawing.DrawTexture(gTooltips, rect, bmTop);
                nHeight += rect.Height;
            }
            if (Resources.AmazingForm.H_M != null)
            {
                Bitmap bmMid = Resources.AmazingForm.H_M;
                Rectangle rect = new Rectangle(0, nHeight, bmMid.Width, sizeTooTipsWindow.Height);
                Drawing.DrawTexture(gTooltips, rect, bmMid);
                rect.Inflate(g_TooltipsMarginW, 0);
                using (SolidBrush brush = new SolidBrush(ForeColor))
                {
                    // The text box is centered horizontally in the bitmap and left-aligned inside,
                    // at the middle slice's vertical position.
                    rect = new Rectangle(m_bmTooltips.Width / 2 - sizeTooTipsWindow.Width / 2,
                        nHeight, sizeTooTipsWindow.Width, sizeTooTipsWindow.Height);
                    gTooltips.DrawString(Text, Font, brush, rect, m_formatText);
                }
                // Advances by the text rectangle's height, which equals the middle slice's drawn
                // height.
                nHeight += rect.Height;
            }
            if (Resources.AmazingForm.H_B != null)
            {
                Bitmap bmBot = Resources.AmazingForm.H_B;
                Rectangle rect = new Rectangle(0, nHeight, bmBot.Width, bmBot.Height);
                Drawing.DrawTexture(gTooltips, rect, bmBot);
            }
        }

        //To Paint the whole Map. include Tool Window background, center image, appname image, tooltips Map
        //If there are any images making transparent, we need to creat a transparent window. This function will create a window background, when the image has an area in transparent.
        private void CreateMap()
        {
            //Destroy the map if it already exist.
            if (m_bmForm != null)
            {
                // Each call rebuilds the whole window picture at the current Size: a transparent
                // background, the scaled center image, the optional pressed mask, the app-name
                // image and the tooltip panel. The previous map is freed first.
                m_bmForm.Dispose();
                m_bmForm = null;
            }

            //The picture to cover the Form.You can't see it, but when you makes the background of the Form transparent the picture will make the Form in part transparent.
            m_bmForm = new Bitmap(Size.Width, Size.Height, PixelFormat.Format32bppArgb);
            if (m_bmForm == null)
            {
                return;
            }

            //Creat a paint instance to paint the map on the Form.
            Graphics g = Graphics.FromImage(m_bmForm);
            // Images are scaled by m_nStep / g_nStep around the client-space anchor. Example: a
            // 48-pixel-wide center image at step 10 is drawn 48 * 10 / 20 = 24 wide and placed 48
            // / 2 * 10 / 20 = 12 left of the anchor; at step 20 it is 48 wide and placed 24 left
            // of it.
            if (g == null)
            {
                return;
            }
            //Ex:if the scale of the center image is 1.0, 20 step means m_nStep is 20;m_nStep means the times of enlargement of the center image.
            
            Point posCenterClient = PointToClient(m_posCenter);
            //Ex: using the white color to paint all background and makes the background transparent
            SolidBrush brushClient = AllocatorSingleton.GetSolidBrush(Color.FromArgb(0, 255, 255, 255));
            // The brush is borrowed from AllocatorSingleton and handed back after the fill. Alpha
            // 0 leaves every pixel fully transparent before drawing, and a GDI+ failure during the
            // fill is ignored.
            if (brushClient != null)
            {
                try
                {
                    g.FillRectangle(brushClient, 0, 0, Size.Width, Size.Height);
                }
                catch (System.Runtime.InteropServices.ExternalException)
                {
                    //"A generic error has occurred in GDI"
                }
                AllocatorSingleton.ReturnSolidBrush(brushClient);
            }

            //To draw the CenterImage
            if (m_bmCenter != null)
            {
                //Ex:if the scale of the center image is 1.0, 20 step means the size of center image is 1.0 times,step is 10 means the size is 0.5 times.
                Rectangle rectCenter = new Rectangle(posCenterClient.X - m_bmCenter.Width / 2 * m_nStep / g_nStep, posCenterClient.Y - m_bmCenter.Height / 2 * m_nStep / g_nStep,
                    m_bmCenter.Width * m_nStep / g_nStep, m_bmCenter.Height * m_nStep / g_nStep);
                //Paint the center image on the form between has been scale.
                g.DrawImage(m_bmCenter, rectCenter);

                // The mask is drawn over the scaled center image in the same rectangle and is
                // freed right away.
                if (m_bPressed == true && m_clrMask != Color.Empty)
                {
                    Bitmap bmpMask = BitmapToRegion.CreateMask(m_bmCenter, m_clrMask);
                    if (bmpMask != null)
                    {
                        g.DrawImage(bmpMask, rectCenter);
                        bmpMask.Dispose();
                    }
                }
            }
            
            //To draw the AppNameImage
            if (m_bmAppName != null)
            {
                Rectangle rectAppName;
                // Example with AutoOn on a 1920-pixel primary screen: anchor X 1900, a 48-pixel
                // center image, the 2-pixel margin and a 100-pixel name give 1900 + 24 + 2 + 100 =
                // 2026, past the edge, so the name goes left of the center image. Its width
                // follows m_nStep; its height is never scaled.
                if(AutoOn && (m_posCenter.X + m_bmCenter.Width / 2 + g_AppNameMargineW + m_bmAppName.Width) > System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width)
                {
                    //Left
                    rectAppName = new Rectangle(posCenterClient.X - m_bmCenter.Width / 2-  g_AppNameMargineW-m_bmAppName.Width ,
                        posCenterClient.Y- m_bmCenter.Height /2-g_AppNameMargineH, m_bmAppName.Width * m_nStep / g_nStep, m_bmAppName.Height);
                }
                else
                {
                    //Right
                    rectAppName = new Rectangle(posCenterClient.X + m_bmCenter.Width / 2 + g_AppNameMargineW,
                        posCenterClient.Y- m_bmCenter.Height /2-g_AppNameMargineH, m_bmAppName.Width * m_nStep / g_nStep, m_bmAppName.Height);
                }
                //When Feel UX 2 load forms I make the appname appear from left do right.
                if (m_enumAnimationType == AmazingButton.AnimationStyle.FLOW)
                {
                    // FLOW draws through Drawing.DrawTexture and EXPAND through DrawImage, which
                    // scales the bitmap into the rectangle; any other style leaves the part
                    // undrawn.
                    Drawing.DrawTexture(g, rectAppName, m_bmAppName);
                }
                else if (m_enumAnimationType == AmazingButton.AnimationStyle.EXPAND)
                {
                    g.DrawImage(m_bmAppName, rectAppName);
                }
            }
            
            //Same as the case above
            if (m_bmTooltips != null)
            {
                // The tooltip panel is centered under the center image, starting at that image's
                // unscaled bottom edge. Only its height follows m_nStep, so it grows downwards
                // during the animation.
                Rectangle rectTips = new Rectangle(posCenterClient.X - m_bmTooltips.Width/2,
                    posCenterClient.Y+ m_bmCenter.Height /2-g_TooltipsMarginH, m_bmTooltips.Width, m_bmTooltips.Height * m_nStep / g_nStep);
                if (m_enumAnimationType == AmazingButton.AnimationStyle.FLOW)
                {
                    Drawing.DrawTexture(g, rectTips, m_bmTooltips);
                }
                else if (m_enumAnimationType == AmazingButton.AnimationStyle.EXPAND)
                {
                    g.DrawImage(m_bmTooltips, rectTips);
                }
            }
            g.Dispose();
        }

        /// <summary>
        /// Each show recomputes the bounds before the first map is drawn, since CreateMap sizes the
        /// map from Size and converts the anchor with PointToClient.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (this.Visible)
            {
                AdjustLocationSize();
                //If need to animation, the tick function will recreat the map and paint the map on the Form. If not need to animation, we will created a map based on the original size.
                if (m_bAnimation)
                {
                    //Restore the initial state
                    m_nStep = 10;
                    // Starts at step 10, half size; the timer then adds one step per tick until it
                    // reaches g_nStep.
                    CreateMap();
                    WIN32.ApplyPerPixelFormMap(this, m_bmForm);
                    m_timerAnimatin.Start();
                }
                else
                {
                    // Without animation the first map is already at full size and the timer is not
                    // started.
                    m_nStep = g_nStep;
                    CreateMap();
                    WIN32.ApplyPerPixelFormMap(this, m_bmForm);
                }
            }
            else
            {
                // Hiding stops the timer, so no tick rebuilds the map while the popup is hidden.
                m_timerAnimatin.Stop();
            }
        }

        //Every tick m_nStep will be increased by 1 until it reaches g_nStep.
        private void m_timerAnimatin_Tick(object sender, EventArgs e)
        {
            try
            {
                // At the 10 ms interval, growing from step 10 to 20 takes ten ticks, and each tick
                // rebuilds and reapplies the map.
                if (m_nStep < g_nStep)
                {
                    m_nStep += 1;
                    CreateMap();
                    WIN32.ApplyPerPixelFormMap(this, m_bmForm);
                }
                else
                {
                    // Once full size is reached the timer keeps running, slowed to two seconds,
                    // only for the cursor check below.
                    if (m_timerAnimatin.Interval != 2000)
                    {
                        m_timerAnimatin.Interval = 2000;
                    }
                }

                // Polls the cursor apart from mouse events and closes the popup when the cursor is
                // outside the unscaled center-image rectangle. Client points with X or Y of 0 or
                // less, left of or above the window, are not treated as outside.
                if (m_bmForm != null && m_bHasClosed == false)
                {
                    Rectangle rectEx = new Rectangle(m_posCenter.X - m_bmCenter.Width / 2, m_posCenter.Y - m_bmCenter.Height / 2, m_bmCenter.Width, m_bmCenter.Height);
                    rectEx = this.RectangleToClient(rectEx);
                    Point point = this.PointToClient(Control.MousePosition);
                    if (point.X > 0 && point.Y > 0 && rectEx.Contains(point) == false)
                    {
                        Owner = null;
                        Close();
                    }
                }

            }
            catch
            { 
                //by pass exception :no idea why a unhandle status_access_violation (c0000005) or A generic error occurred in GDI+
            }
        }

        /// <summary>
        /// Replacing the image while the popup is shown moves, resizes and redraws it at once;
        /// while hidden, the image is only stored and used on the next show.
        /// </summary>
        public Bitmap CenterImage
        {
            set
            {
                m_bmCenter = value;
                if (Visible)
                {
                    AdjustLocationSize();
                    CreateMap();
                    WIN32.ApplyPerPixelFormMap(this, m_bmForm);
                }
            }
        }

        public Bitmap AppNameImage
        {
            set
            {
                m_bmAppName = value;
                if (Visible)
                {
                    AdjustLocationSize();
                    CreateMap();
                    WIN32.ApplyPerPixelFormMap(this, m_bmForm);
                }
            }
        }

        [Localizable(true)]
        public string Tooltips
        {
            set
            {
                // Text is set first because CreateTooltipsMap reads it.
                Text = value;
                //Need to create a new map of the tool tips, also while hidden, as showing draws it.
                CreateTooltipsMap();
                if (Visible)
                {
                    AdjustLocationSize();
                    CreateMap();
                    WIN32.ApplyPerPixelFormMap(this, m_bmForm);
                }
            }
        }

        //When the center image be appeared,We need to refresh caption image and tooltips image position.
        private void AdjustLocationSize()
        {
            //Based on the m_posCenter to calculate the left,tom,right, bottom of the window.
            int left = m_posCenter.X;
            // The bounds start as the anchor point and grow to cover every part, in screen
            // coordinates.
            int right = m_posCenter.X;
            int top = m_posCenter.Y;
            int bottom = m_posCenter.Y;

            //if Tooltips Form will be out of screen do tip & center icon.                
            System.Drawing.SizeF sizeText = new SizeF(0, 0);

            m_formatText.FormatFlags = StringFormatFlags.NoClip;
            m_formatText.Trimming = StringTrimming.None;
            m_formatText.LineAlignment = StringAlignment.Center;
            m_formatText.Alignment = StringAlignment.Near;
            Graphics g = Graphics.FromHwnd(this.Handle);
            if (g != null)
            {
                g.TextRenderingHint = g_hintRenderHint;
                sizeText = g.MeasureString(Text, Font, Resources.AmazingForm.H_M.Width - g_TooltipsMarginW, m_formatText);
                g.Dispose();
            }


            // nTipsRight is the tooltip's right edge, since the panel is centered on the anchor,
            // and nNameRight is the app name's right edge. Both read m_bmCenter and m_bmAppName
            // without null checks, so both images must be set before this runs.
            int nTipsRight = right + Resources.AmazingForm.H_M.Width / 2;  //To calculate the position of the center of the tooltips
            int nNameRight = right + m_bmCenter.Width / 2 + g_AppNameMargineW + m_bmAppName.Width;  //To calculate the position of the right of the AppName

            //if Form will be out of screen do tip+ center icon.
            if (AutoOn && nNameRight > Screen.PrimaryScreen.Bounds.Width)
            {
                // Flipped layout: the left side must hold the wider of the tooltip's left half and
                // the center half plus margin plus app name. The right side reaches the further of
                // the tooltip's right edge and the center image's right edge.
                int nRightW = Resources.AmazingForm.H_M.Width / 2;
                int nLeftW = m_bmCenter.Width / 2 + g_AppNameMargineW + m_bmAppName.Width;
                left -= (nRightW > nLeftW ? nRightW : nLeftW);
                right = (nTipsRight - (m_posCenter.X + m_bmCenter.Width / 2)) > 0 ? nTipsRight : (m_posCenter.X + m_bmCenter.Width / 2);
            }
            else //if Form will be out of screen do tooltips+ icon.
            {
                // Normal layout, example: anchor X 500, H_M 200 wide, a 48-pixel center image and
                // a 100-pixel name give left 400, nTipsRight 600 and nNameRight 626, so right is
                // 626 and the width is 226.
                left -= Resources.AmazingForm.H_M.Width / 2; 
                if (nTipsRight > nNameRight) //Max of Width
                {
                    right = nTipsRight;
                }
                else
                {
                    right = nNameRight;
                }
            }

            // The top is the center image's top edge; with the margin at 0 the app name shares it.
            top -= m_bmCenter.Height / 2;  
            top -= g_AppNameMargineH;

            // The bottom adds the center image's lower half, then the tooltip slices and the text
            // height, following the tooltip bitmap's stacking.
            bottom += m_bmCenter.Height / 2;
            bottom -= g_TooltipsMarginH; 
            bottom += Resources.AmazingForm.H_TT.Height + Resources.AmazingForm.H_T.Height;
            bottom += sizeText.ToSize().Height; //Height of Tips String
            bottom += Resources.AmazingForm.H_B.Height;
            
            m_posForm = new Point(left, top);
            // Location and Size are assigned only when they change.
            if (this.Left != m_posForm.X || this.Top != m_posForm.Y)
            {
                this.Location = m_posForm;
            }

            if (this.Width != right - left || this.Height != bottom - top)
            {
                this.Size = new Size(right - left, bottom - top);
            }
        }

        /// <summary>
        /// Marks the popup closed; the handlers that check m_bHasClosed do nothing from here on.
        /// </summary>
        private void AmazingForm_Closed(object sender, EventArgs e)
        {
            this.Owner = null;
            //Prevent double close
            m_bHasClosed = true;
        }

        /// <summary>
        /// Owner is cleared as soon as closing starts, before the Closed handlers run.
        /// </summary>
        private void AmazingForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.Owner = null;
        }
    }
}
