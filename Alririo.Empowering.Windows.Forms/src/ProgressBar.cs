/*
 * Custom-drawn progress bar with a fixed 19 px height whose frame is four nested outlines with
 * one-pixel cut corners. genAllPath builds the outlines from the client rectangle through
 * genBorderPath and runs again after every resize. The Paint handler strokes three of them and
 * fills the fourth, then fills a vertical gradient bar sized in proportion to the position. The
 * position is a float clamped between minValue (set only to 0 here) and maxValue; the setters and
 * step methods clamp it and then invalidate. The colours are static and are picked from
 * Common.AppearanceChange each time an instance is constructed.
 */
namespace Alririo.Empowering.Windows.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    [ToolboxBitmap(typeof(System.Windows.Forms.ProgressBar))]
    public class ProgressBar : System.Windows.Forms.UserControl
    {

        /// <summary>
        /// Selects how much of the outline genBorderPath traces: Full and Type2 go all the way
        /// round, while Type1 stops after the left and top edges.
        /// </summary>
        private enum BorderPathType
        {
            Full=0,
            Type1=1,
            Type2=2
        };

        /// <summary>
        /// With the innermost path inset by 5 px and a further 2 px border deduction, 7 is the
        /// narrowest width that keeps every path width at zero or above.
        /// </summary>
        private const int minWidth = 7;
        private const int minHeight = 19;
        private int maxValue;
        private int minValue;
        /// <summary>
        /// Position stored as a float; the Value property exposes it truncated to int.
        /// </summary>
        private float _value;
        private int stepValue;
        private GraphicsPath path1;
        private GraphicsPath path2;
        private GraphicsPath path3;
        private GraphicsPath path4;

        /// <summary>
        /// Static, so every bar shares one colour scheme, which each constructor rewrites from the
        /// current Common.AppearanceChange.
        /// </summary>
        private static Color borderColor1 = Color.Empty;
        private static Color borderColor2 = Color.Empty;
        private static Color borderColor3 = Color.Empty;
        private static Color borderColor4 = Color.Empty;
        private static Color progressColor1 = Color.Empty;
        private static Color progressColor2 = Color.Empty;

        public ProgressBar()
        {
            this.Name = "ProgressBar";
            this.Size = new System.Drawing.Size(ProgressBar.minWidth, ProgressBar.minHeight);
            this.Paint += new PaintEventHandler(ProgressEx_PaintEx);
            this.maxValue = 100;
            this.minValue = 0;
            this.stepValue = 1;
            // User painting with double buffering, so the layered outlines and the bar are drawn
            // off-screen and shown in one pass.
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);

            if (Common.AppearanceChange != Common.ModelEnum.Aspire)
            {
                borderColor1 = Color.FromArgb(201, 218, 227);
                borderColor2 = Color.FromArgb(155, 189, 205);
                borderColor3 = Color.FromArgb(124, 160, 178);
                borderColor4 = Color.FromArgb(116, 147, 162);
                
                progressColor1 = Color.White;
                progressColor2 = Color.FromArgb(91, 128, 150);
            }
            else
            {
                borderColor1 = Color.FromArgb(200, 225, 183);
                borderColor2 = Color.FromArgb(138, 208, 86);
                borderColor3 = Color.FromArgb(107, 182, 53);
                borderColor4 = Color.FromArgb(60, 100, 57);

                progressColor1 = Color.FromArgb(253, 255, 252);
                progressColor2 = Color.FromArgb(83, 146, 41);               
            }

            this.genAllPath();
        }

        private void genAllPath()
        {
            Rectangle rect = this.ClientRectangle;

            // Each path is inset one pixel more than the previous one and shrunk to match; on a
            // 100x19 client, path1 spans 0..99 by 0..18 and path4 starts at 3,3.
            this.path1 = ProgressBar.genBorderPath(rect.X, rect.Y, rect.Width - 1, rect.Height - 1, BorderPathType.Full);
            this.path2 = ProgressBar.genBorderPath(rect.X + 1, rect.Y + 1, rect.Width - 3, rect.Height - 3, BorderPathType.Type1);
            this.path3 = ProgressBar.genBorderPath(rect.X + 2, rect.Y + 2, rect.Width - 4, rect.Height - 4, BorderPathType.Type2);
            this.path4 = ProgressBar.genBorderPath(rect.X + 3, rect.Y + 3, rect.Width - 5, rect.Height - 5, BorderPathType.Type2);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // correction for width
            if (this.Width < ProgressBar.minWidth)
            {
                // The width is floored at minWidth, and the height is then forced to minHeight
                // whatever the caller asked for.
                this.Width = ProgressBar.minWidth;
            }
            // force the height to be 19 px
            this.Height = ProgressBar.minHeight;

            // correction for region
            if (this.Region != null)
            {
                this.Region.Dispose();
                this.Region = null;
            }
            if (this.Region == null)
            {
                if (this.Region == null)
                {
                    // The clip region is the full client rectangle minus its four corner pixels,
                    // matching the cut corners of the outer path so the parent shows through
                    // there.
                    Region outer = new Region(new Rectangle(0, 0, this.Width, this.Height));
                    // top
                    outer.Exclude(new Rectangle(0, 0, 1, 1));
                    // left
                    outer.Exclude(new Rectangle(0, this.Height - 1, 1, 1));
                    // right
                    outer.Exclude(new Rectangle(this.Width - 1, 0, 1, 1));
                    // bottom
                    outer.Exclude(new Rectangle(this.Width - 1, this.Height - 1, 1, 1));

                    this.Region = outer;
                }
            }

            // The paths depend on the size just corrected, so they are rebuilt before the repaint.
            genAllPath();
            this.Invalidate();
        }

        protected override void Dispose(bool disposing)
        {
            path1.Dispose();
            path2.Dispose();
            path3.Dispose();
            path4.Dispose();
            base.Dispose(disposing);
        }

        private void ProgressEx_PaintEx(Object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Rectangle clientRect = this.ClientRectangle;


            // draw border
            using (Pen p = new Pen(borderColor1))
            {
                g.DrawPath(p, this.path1);
            }
            using (Pen p = new Pen(borderColor2))
            {
                g.DrawPath(p, this.path2);
            }
            using (Pen p = new Pen(borderColor3))
            {
                g.DrawPath(p, this.path3);
            }
            using (Brush br = new SolidBrush(borderColor4))
            {
                g.FillPath(br, this.path4);
            }
            // draw process
            if (this._value != 0 && this._value <= maxValue)
            {
                // The bar starts at x 4 and grows with _value / maxValue: with Width 107 and a
                // value of 50 out of 100 it is (107 - 7) * 0.5 = 50 px wide and clientHeight - 7 =
                // 12 px high. A zero position draws no bar.
                Rectangle progressRect = new Rectangle(clientRect.X + 4, clientRect.Y + 4, (int)((this.Width - 7) * (_value / maxValue)), clientRect.Height - 7);

                // This rectangle only sets the vertical extent of the gradient; its 1 px width
                // does not matter because a vertical gradient is constant across each row.
                Rectangle colorBrush = new Rectangle(clientRect.X + 4, clientRect.Y + 4, 1, clientRect.Height - 6);
                LinearGradientBrush lgb = new LinearGradientBrush(colorBrush,
                    progressColor1, progressColor2, LinearGradientMode.Vertical);               

                    try
                    {
                        // A GDI+ ExternalException during the fill is swallowed, so the frame
                        // stays without a bar instead of the exception leaving Paint.
                        g.FillRectangle(lgb, progressRect);
                    }
                    catch (System.Runtime.InteropServices.ExternalException)
                    {
                    }
                lgb.Dispose();
            }
        }

        // generate border path, in anticlockwise, from bottom-left, just inside border line...
        // the last line was not included (both start and end point)
        // best for border path = border width + x
        // therefore:
        // height of border is a span of pixel = height of border - 1
        private static GraphicsPath genBorderPath(int x, int y, int width, int height, BorderPathType type)
        {
            // Traced for path1 on a 100x19 client (0, 0, 99, 18, Full), which gives width 97 and
            // height 16 after the deduction: the path goes up the left edge x 0 from y 17 to 1,
            // steps to 1,0, runs along the top to 98,0, goes down the right edge x 99 from y 1 to
            // 17, then runs back along the bottom y 18 to x 1 and steps back to its start.
            GraphicsPath path = new GraphicsPath();
            path.Reset();

            // to make the code below simpler and sensible, deduct good width and height the number of border width
            int border = 2;
            width -= border;
            height -= border;

            // move to bottom
            y++;
            // Type2 starts its left edge one pixel lower than the other types.
            if (type == BorderPathType.Type2)
            {
                y += (height + 1);
                path.AddLine(x, y, x, y - height - 1);
                y -= (height + 1);
            }
            else
            {
                y += height;
                path.AddLine(x, y, x, y - height);
                y -= height;
            }

            // bottom-left
            path.AddLine(x, y, x + 1, y);
            x++;
            path.AddLine(x, y, x, y - 1);
            y--;
            path.AddLine(x, y, x + width, y);
            x += width;

            // bottom right
            if (type == BorderPathType.Type1)
            {
                // Type1 ends with a single diagonal step past the top-right corner, leaving the
                // right and bottom sides undrawn.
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

        // Perform Forward progress.
        public void PerformStep()
        {
            // Steps forward but never past maxValue; a step that would reach or pass it lands
            // exactly on maxValue.
            if (_value + this.stepValue < maxValue)
            {
                _value += stepValue;
                this.Invalidate();
            }
            else
            {
                _value = maxValue;
                this.Invalidate();
            }
        }

        //Perform Backword progress
        public void PerformStepBackword()
        {
            // Steps backward but never below minValue, landing exactly on minValue when the step
            // would reach or pass it.
            if (_value - this.stepValue > minValue)
            {
                _value -= stepValue;
                this.Invalidate();
            }
            else
            {
                _value = minValue;
                this.Invalidate();
            }
        }

        // Increment the current position of Progress
        public void Increment(int value)
        {
            // Goes through the Value setter, so the result is clamped; a negative argument moves
            // the bar backward.
            this.Value += value;
        }        

        // Specify the maximum value the progress can increased to
        [Description("Specify the maximum value the progress can increased to"), Category("AlririoEmpowering")]
        public int Maximum
        {
            set
            {
                this.maxValue = value;
                // Lowering the maximum pulls the current position down with it.
                this._value = (_value > maxValue ? maxValue : _value);
                this.Invalidate();
            }
            get
            {
                return this.maxValue;					
            }
        }

        // The amount of progress bar increment/decrement.
        [Description("The amount of progress bar increment/decrement."), Category("AlririoEmpowering")]
        public int Step
        {
            get
            {
                return this.stepValue;
            }
            set
            {
                this.stepValue = value;
                this.Invalidate();
            }
        }

        // The current progress bar position.
        [Description("Gets or sets the current position of the progress bar."), Category("AlririoEmpowering")]
        public int Value
        {
            set
            {
                // Out-of-range input is not rejected; it is pinned to the nearer limit.
                if (value > this.maxValue)
                {
                    _value = maxValue;
                }
                else if (value < this.minValue)
                {
                    _value = minValue;
                }
                else
                {
                    _value = value;
                }
                this.Invalidate();
            }

            get
            {
               // Truncates the float position toward zero.
               return (int)_value;
            }
        }

        // The Percentage Value of the Progress bar last activities reached.
        [Description("Gets or sets the Percentage value the Progress activities reached."), Category("AlririoEmpowering")]
        public int Percentage
        {
            set
            {
                // Values outside 0..100 are ignored. With maxValue 200, 50 percent gives 200 * 0.5
                // + 0 = 100.
                if (value >= 0 && value <= 100)
                {
                    this.Value = (int)((this.maxValue - this.minValue) * (value / 100F) + this.minValue);
                }
            }
            get
            {
                // Computed from _value and maxValue only: a position of 100 out of 200 gives
                // round(0.5 * 100) = 50.
                return (int)Math.Round(_value / maxValue * 100F);
            }
        }
    }
}
