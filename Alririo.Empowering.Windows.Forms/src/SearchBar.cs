/*
 * Draws an animated bar in which a tiled thumb image slides along a framed track, driven by a
 * Windows Forms timer. Each tick moves pos by Step, wraps it within 0 to Width - borderWidth and
 * invalidates the control. PaintHandlerEx then draws four nested border paths and tiles the thumb
 * from pos, splitting it into two pieces when it runs past the right end. OnSizeChanged clamps the
 * size, clips the corner pixels and rebuilds the paths that genAllPath keeps in path1 to path4.
 * Border colors and thumb are static, so all instances share what the latest constructor chose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Drawing2D;
namespace Alririo.Empowering.Windows.Forms
{
    /// <summary>
    /// Shows the ProgressBar toolbox icon for this control in the designer.
    /// </summary>
    [ToolboxBitmap(typeof(ProgressBar))]
    public class SearchBar: Control 
    {
        const int borderWidth = 7; //7 pixels
        /// <summary>
        /// At this minimum width Width - borderWidth is 100, so with a step of 1 pos cycles through
        /// 0 to 99.
        /// </summary>
        const int minWidth = borderWidth + 100;
        /// <summary>
        /// OnSizeChanged forces the height to this value whatever the caller sets.
        /// </summary>
        const int minHeight = 19;
        /// <summary>
        /// Left edge of the thumb's track, used for the left edge of both thumb pieces when
        /// painting.
        /// </summary>
        const int leftOffset = 3;
        /// <summary>
        /// These statics are overwritten by each constructor call, so every instance paints with
        /// the most recently chosen theme.
        /// </summary>
        static Color borderColor1 = Color.Empty;
        static Color borderColor2 = Color.Empty;
        static Color borderColor3 = Color.Empty;
        static Color borderColor4 = Color.Empty;
        static Bitmap thumb = null;

        /// <summary>
        /// Get or set search bar's movement step
        /// </summary>
        [Category("AlririoEmpowering"), Description("Specify the step of SearchBar movement.")]
        public int Step
        { 
            // Step is not range checked: 0 leaves the thumb still, and a forward step of Width -
            // borderWidth or more sends pos back to 0 on every tick.
            get
            {
                return step;
            }
            set 
            {
                step = value;
            }
        }
        /// <summary>
        /// Specify the refresh rate
        /// </summary>
        [Category("AlririoEmpowering"), Description("Specify the SearchBar refresh rate (in milli-second).")]
        public int UpdateInterval
        {
            get
            {
                // myTimer is null only after Dispose, when 0 is reported and sets are dropped;
                // reads and writes go to the timer, not to updateInterval, which the constructor
                // reads once.
                if (null != myTimer)
                    return myTimer.Interval;
                else
                    return 0; //SearchBar disabled
            }
            set
            {
                if (null != myTimer)
                    myTimer.Interval = value;
            }
        }
        /// <summary>
        /// Default dirction is from left (or right) to right (or left), 
        /// set this option to "true" can reverse the direction
        /// </summary>
        [Category("AlririoEmpowering"), Description("Default moving direction is from left to right, set this option to \"true\" can reverse the direction.")]
        public bool Reverse
        {
            get 
            {
                return reverse;
            }
            set 
            {
                reverse = value;
            }
        }
        //variable members
        //position offset from origin
        int pos = 0;
        //movement step in pixels
        int step = 1;
        //update period in milli-seconds
        int updateInterval = 30;
        //reverse flag
        bool reverse = false;
        //graphics paths
        GraphicsPath path1 = null;
        GraphicsPath path2 = null;
        GraphicsPath path3 = null;
        GraphicsPath path4 = null;
        //timer object for auto updating search bar
        Timer myTimer = new Timer();
        /// <summary>
        /// Constructor
        /// </summary>
        public SearchBar()
        {
            Size = new Size(minWidth, minHeight);
            Paint += new PaintEventHandler(PaintHandlerEx);
            // User painting with double buffering, all done in WM_PAINT, lets the redraw on each
            // tick happen without flicker.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            // The Aspire model selects the second image and color set; any other model uses the
            // first.
            if (Common.AppearanceChange != Common.ModelEnum.Aspire)
            {
                thumb = Alririo.Empowering.DrawingTools.Drawing.preRender(Alririo.Empowering.Windows.Forms.SearchBarRes.SearchThumb);
                borderColor1 = Color.FromArgb(201, 218, 227);
                borderColor2 = Color.FromArgb(65, 108, 133);
                borderColor3 = Color.FromArgb(35, 71, 92);
                borderColor4 = Color.FromArgb(230, 236, 242);
            }
            else
            {
                thumb = Alririo.Empowering.DrawingTools.Drawing.preRender(Alririo.Empowering.Windows.Forms.SearchBarRes.SerachChunk);
                borderColor1 = Color.FromArgb(200, 225, 183);
                borderColor2 = Color.FromArgb(138, 208, 86);
                borderColor3 = Color.FromArgb(107, 182, 53);
                borderColor4 = Color.FromArgb(243, 255, 242);
            }
            //generate boarder paths
            genAllPath();
            //timer for updating search bar
            myTimer.Interval = updateInterval;
            // A Windows Forms timer raises Tick on the UI thread, so timerProc can change pos and
            // call Invalidate directly.
            myTimer.Tick += new EventHandler(timerProc);
            myTimer.Enabled = true;
            myTimer.Start();
        }
        //handler for search bar update
        void timerProc(object sender, EventArgs e)
        {
            // With Width 107, a forward step of 1 takes pos from 99 to 100, which reaches the
            // limit and resets it to 0; in reverse, pos going from 0 to -1 jumps to 100.
            if (reverse)
            {
                pos -= step;
                if (pos < 0)
                    pos = Width - borderWidth;
            }
            else
            {
                pos += step;
                if (pos >= (Width - borderWidth))
                    pos = 0;
            }
            // Invalidate schedules a repaint, in which PaintHandlerEx reads the new pos.
            Invalidate();
        }
        /// <summary>
        /// Size change handler
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            //width auto adjustment
            if (Width < minWidth)
                Width = minWidth;
            //height auto adjustment
            Height = minHeight;
            //generate shaped control
            //clear current region first
            if (null != Region)
            {
                // The old region is disposed and cleared, so a new one is always built below for
                // the current size.
                Region.Dispose();
                Region = null;
            }
            if (null == Region)
            {
                //region generation
                Region r = new Region(new Rectangle(0, 0, Width, Height));
                //cut-off four corner
                r.Exclude(new Rectangle(0, 0, 1, 1));
                // Removing the four single corner pixels rounds the control's corners to match the
                // notched border paths.
                r.Exclude(new Rectangle(0, Height - 1, 1, 1));
                r.Exclude(new Rectangle(Width - 1, 0, 1, 1));
                r.Exclude(new Rectangle(Width - 1, Height - 1, 1, 1));
                //assign region
                Region = r;
            }
            // The paths are computed from ClientRectangle, so they are rebuilt after each size
            // change.
            genAllPath();
            Invalidate();
        }
        /// <summary>
        /// Paint event handler
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PaintHandlerEx(object sender, PaintEventArgs e)
        {

            // Drawn from the outside in: outer outline, two inner edge lines, then the filled
            // interior.
            using (Pen p1 = new Pen(borderColor1))
                e.Graphics.DrawPath(p1, path1);
            using (Pen p2 = new Pen(borderColor2))
                e.Graphics.DrawPath(p2, path2);
            using (Pen p3 = new Pen(borderColor3))
                e.Graphics.DrawPath(p3, path3);
            using (SolidBrush sb = new SolidBrush(borderColor4))
                e.Graphics.FillPath(sb, path4);
            //fill with search thumbnail
            int h = thumb.Height;
            int w = thumb.Width;
            // Centers the thumb vertically; with Height 19 and a thumb 13 pixels high, y_offset is
            // 3.
            int y_offset = (int)Math.Round((Height - h) / 2.0);
            // Room left to the right of pos, capped at the thumb width; with Width 107 and pos 90
            // it is 107 - 7 - 90 = 10, so a thumb 20 pixels wide gets only 10 pixels here.
            int x_offset = Width - borderWidth - pos;
            if (x_offset > w)
            {
                x_offset = w;
            }
            Rectangle r = new Rectangle(pos + leftOffset, y_offset, x_offset, h);
            TextureBrush tb = new TextureBrush(thumb, WrapMode.Tile);
            // Moving the brush origin to the rectangle's corner makes the tiling start at the
            // thumb's first column instead of at the control's origin.
            tb.TranslateTransform(r.X, r.Y);
            // An ExternalException from GDI+ while filling is caught and ignored, so painting
            // carries on.
            try
            {
                e.Graphics.FillRectangle(tb, r);
            }
            catch (System.Runtime.InteropServices.ExternalException eme)
            {
            }
            if (x_offset != w)
            {
                // When the thumbnail reaches the right end only part of it fits,
                // so the remaining width (w - x_offset) is drawn from the left edge,
                // shifted so that the image continues seamlessly.
                r = new Rectangle(leftOffset, y_offset, (w - x_offset), h);
                tb.Dispose();
                tb = new TextureBrush(thumb, WrapMode.Tile);
                // Continuing the example, r starts at 3 with width 10 and the tile origin moves to
                // 3 - 10 = -7, so pixel 3 shows thumb column 10 and the two pieces together show
                // all 20 columns.
                tb.TranslateTransform(r.X - x_offset, r.Y);
                try
                {
                    e.Graphics.FillRectangle(tb, r);
                }
                catch (System.Runtime.InteropServices.ExternalException eme)
                {
                }
            }
            // Disposes whichever brush was made last; the first was already disposed if a second
            // was needed.
            tb.Dispose();
        }
        /// <summary>
        /// Generate all graphic paths
        /// </summary>
        void genAllPath()
        {
            // Each path is inset one pixel more than the one before and shrunk to stay nested: an
            // outer outline, a top-left highlight (Type1), an outline that reaches one pixel lower
            // on the left (Type2), and the filled interior.
            Rectangle r =  ClientRectangle;
            path1 = genBorderPath(r.X, r.Y, r.Width - 1, r.Height - 1, BorderPathType.Full);
            path2 = genBorderPath(r.X + 1, r.Y + 1, r.Width - 3, r.Height - 3, BorderPathType.Type1);
            path3 = genBorderPath(r.X + 2, r.Y + 2, r.Width - 4, r.Height - 4, BorderPathType.Type2);
            path4 = genBorderPath(r.X + 3, r.Y + 3, r.Width - 6, r.Height - 6, BorderPathType.Full);
        }
        enum BorderPathType { Full, Type1, Type2}
        /// <summary>
        /// Generate boarder path of the control
        /// </summary>
        /// <param name="x">x position</param>
        /// <param name="y">y position</param>
        /// <param name="width">width</param>
        /// <param name="height">height</param>
        /// <param name="type">kind of border path</param>
        static GraphicsPath genBorderPath(int x, int y, int width, int height, BorderPathType type)
        {
            // Traces an outline clockwise from the bottom of the left edge, with one-pixel notches
            // at the corners. For Full with x 0, y 0, width 106 and height 18, width becomes 104
            // and height 16. The path climbs from (0,17) to (0,1), steps to (1,0), runs along the
            // top to (105,0), notches to (106,1), descends to (106,17), notches to (105,18), runs
            // back to (1,18) and ends at (0,17).
            GraphicsPath path = new GraphicsPath();
            path.Reset();
            int cornerWidth = 2;
            width -= cornerWidth;
            height -= cornerWidth;
            y += 1;
            if (type != BorderPathType.Type2)
            {
                y += height;
                path.AddLine(x, y, x, y - height);
                y -= height;
            }
            else
            {
                // Type2 starts one pixel lower, so its left edge spans height + 1 pixels.
                y += height + 1;
                path.AddLine(x, y, x, y - height - 1);
                y -= height + 1;
            }
            path.AddLine(x, y, x + 1, y);
            x += 1;
            path.AddLine(x, y, x, y - 1);
            y -= 1;
            path.AddLine(x, y, x + width, y);
            x += width;
            // Type1 ends with a one-pixel diagonal at the top right, leaving only the left and top
            // edges.
            if (type == BorderPathType.Type1)
            {
                path.AddLine(x, y, x + 1, y + 1);
            }
            else
            {
                path.AddLine(x, y, x, y + 1);
                y += 1;
                path.AddLine(x, y, x + 1, y);
                x += 1;
                path.AddLine(x, y, x, y + height);
                y += height;
                path.AddLine(x, y, x - 1, y);
                x -= 1;
                path.AddLine(x, y, x, y + 1);
                y += 1;
                path.AddLine(x, y, x - width, y);
                x -= width;
                path.AddLine(x, y, x, y - 1);
                y -= 1;
                path.AddLine(x, y, x - 1, y);

            }

            return path;
        }
        /// <summary>
        /// Dispose the control
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            path1.Dispose();
            path2.Dispose();
            path3.Dispose();
            path4.Dispose();
            // Setting the timer to null after stopping it makes UpdateInterval report 0 and turns
            // Suspend and Resume into no-ops.
            if (null != myTimer)
            {
                myTimer.Stop();
                myTimer.Dispose();
                myTimer = null;
            }
        }
        /// <summary>
        /// Pause the search bar's movement
        /// </summary>
        public void Suspend()
        {
            // Stopping the timer leaves pos unchanged, so Resume continues from the same spot.
            if (null != myTimer)
                myTimer.Stop();
        }
        /// <summary>
        /// Continue the search bar's movement
        /// </summary>
        public void Resume()
        {
            if (null != myTimer)
                myTimer.Start();
        }
    }
}
