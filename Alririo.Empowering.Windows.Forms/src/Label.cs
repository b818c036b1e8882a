using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Alririo.Empowering.Windows.Forms
{
    /// <summary>
    /// Label that draws up to two 16x16 icons before its text and can add a textured line after it.
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.Label))]
    public class Label : System.Windows.Forms.Label
    {
        private int nTop = 0;
        private int imageCount;
        private int imageGap = 3;
        private int textGap = 6;
        private int imageWidth = 16;
        private int imageHeight = 16;
        private int image1LeftOffset = 0;
        private int image2LeftOffset = 0;
        private int textLeftOffset = 0;
        private static Bitmap lineBmp = DrawingTools.Drawing.preRender(LabelRes.Line);  
        private bool drawLine = false;

        private Image image1 = null;
        private Image image2 = null;

        private System.Drawing.Color disabledTextColor = Color.FromArgb(155, 155, 155);
        private StringFormat sf = null;
        private RectangleF textRectF = RectangleF.Empty;

        /// <summary>
        /// Clamped at 2; setting 0 leaves the previous text offset unchanged.
        /// </summary>
        [Description("Number of images to display, maximum = 2")]
        [Category("AlririoEmpowering")]
        public int ImageCount
        {
            get
            {
                return imageCount;
            }
            set
            {
                if (value > 2)
                    value = 2;
                if (value != 0)
                    textLeftOffset = this.ClientRectangle.Left + value * (imageWidth + imageGap) + textGap;
                imageCount = value;
            }
        }

        [Description("Draw a line after the text")]
        [Category("AlririoEmpowering")]
        public bool DrawLine
        {
            get
            {
                return drawLine;
            }
            set
            {
                drawLine = value;
            }
        }

        [Description("First image shown on Label")]
        [Category("AlririoEmpowering")]
        public System.Drawing.Image Image
        {
            get
            {
                return image1;
            }
            // Only the first image counts in ImageCount; replacing it keeps the count.
            set
            {
                if (value != null && image1 == null)
                    ImageCount++;
                image1 = value;
                base.Image = image1;
            }
        }

        [Description("Second image shown on Label")]
        public System.Drawing.Image Image2
        {
            get
            {
                return image2;
            }
            set
            {
                if (value != null)
                    ImageCount++;
                // The second icon is placed after the first only when two images are counted;
                // otherwise it takes the first slot.
                if (ImageCount.Equals(2))
                    image2LeftOffset = image1LeftOffset + imageWidth + imageGap;
                else
                    image2LeftOffset = image1LeftOffset;
                image2 = value;
            }
        }

        /// <summary>
        /// The getter always re-applies the theme colour, so a value set through the setter is
        /// replaced on the next read.
        /// </summary>
        public new System.Drawing.Color ForeColor
        {
            get
            {
                base.ForeColor = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.Black : Color.FromArgb(3, 62, 104);
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        public Label()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint,
                    true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer,
                    true);
            Font = new Font("Arial", 12, System.Drawing.FontStyle.Regular, GraphicsUnit.Pixel);
            if (Common.AppearanceChange == Common.ModelEnum.Aspire)
            {
                // Parent is normally null inside the constructor, so the fixed grey usually
                // applies.
                BackColor = this.Parent == null ? Color.FromArgb(242, 242, 242) : Parent.BackColor;
            }
            else
            {
                BackColor = Color.FromArgb(194, 207, 218);
            }
            TextAlign = ContentAlignment.MiddleLeft;
            image1LeftOffset = this.ClientRectangle.Left + imageGap;
            this.TextChanged += new EventHandler(Label_TextChanged);
            calculateTextRect();
        }

        private void Label_TextChanged(object sender, EventArgs e)
        {
            calculateTextRect();
        }

        /// <summary>
        /// Background, icons, text and trailing line are drawn in that order, each over the
        /// previous.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            System.Drawing.SolidBrush backgroundBrush = null;
            // A transparent label with no parent leaves the brush null; the fill call then fails
            // and that failure is swallowed below.
            if (this.BackColor == Color.Transparent)
            {
                if (this.Parent != null)
                {
                    backgroundBrush = new SolidBrush(this.Parent.BackColor);
                }
            }
            else
            {
                backgroundBrush = new SolidBrush(this.BackColor);
            }
            try
            {
                e.Graphics.FillRectangle(backgroundBrush, e.ClipRectangle);
            }
            catch (ExternalException)
            {
                // ignore
            }
            finally
            {
                if (backgroundBrush != null) ((IDisposable)backgroundBrush).Dispose();
            }
            // Recomputed every paint so alignment and icon top follow the current size.
            calculateTextRect();
            if (Image != null)
            {
                e.Graphics.DrawImage(Image, image1LeftOffset, nTop, imageWidth, imageHeight);
            }
            if (Image2 != null)
            {
                e.Graphics.DrawImage(Image2, image2LeftOffset, nTop, imageWidth, imageHeight);
            }
                System.Drawing.SolidBrush textBrush = null;
                if (this.Enabled)
                {
                    textBrush = new SolidBrush(this.ForeColor);
                }
                else
                {
                    textBrush = new SolidBrush(disabledTextColor);
                }
                try
                {
                    textRectF = new RectangleF(textLeftOffset, this.ClientRectangle.Top, this.ClientRectangle.Width, this.ClientRectangle.Height);
                    e.Graphics.DrawString(this.Text, this.Font, textBrush, textRectF, sf);
                }
                finally
                {
                    if (textBrush != null) ((IDisposable)textBrush).Dispose();
                }
            // The trailing line starts where the measured text ends and runs to the right edge, 4
            // px above the bottom.
            if (this.AutoSize == false && drawLine == true)
            {
                Size textSize = TextRenderer.MeasureText(this.Text, this.Font);
                int textWidth = textLeftOffset + textSize.Width;
                Rectangle Rect = new Rectangle(textWidth, this.ClientRectangle.Bottom - 4, this.ClientSize.Width - textWidth, 2);
                DrawingTools.Drawing.DrawTexture(e.Graphics, Rect, lineBmp);
            }

        }

        /// <summary>
        /// Maps TextAlign to the string format and icon top; the middle and bottom cases go on to
        /// MiddleRight and BottomCenter for the vertical part.
        /// </summary>
        private void calculateTextRect()
        {
            sf = new StringFormat();
            sf.Trimming = StringTrimming.None;
            switch (TextAlign)
            {
                case System.Drawing.ContentAlignment.BottomCenter:
                    sf.LineAlignment = StringAlignment.Far;
                    if (ClientRectangle.Height > imageHeight)
                        nTop = ClientRectangle.Height - imageHeight;
                    break;
                case System.Drawing.ContentAlignment.MiddleCenter:
                    sf.Alignment = StringAlignment.Center;
                    goto case System.Drawing.ContentAlignment.MiddleRight;
                case System.Drawing.ContentAlignment.TopCenter:
                    sf.Alignment = StringAlignment.Center;
                    break;
                case System.Drawing.ContentAlignment.BottomLeft:
                    sf.Alignment = StringAlignment.Near;
                    goto case System.Drawing.ContentAlignment.BottomCenter;
                case System.Drawing.ContentAlignment.MiddleLeft:
                    sf.Alignment = StringAlignment.Near;
                    goto case System.Drawing.ContentAlignment.MiddleRight;
                case System.Drawing.ContentAlignment.TopLeft:
                    sf.Alignment = StringAlignment.Near;
                    break;
                case System.Drawing.ContentAlignment.BottomRight:
                    sf.Alignment = StringAlignment.Far;
                    goto case System.Drawing.ContentAlignment.BottomCenter;
                case System.Drawing.ContentAlignment.MiddleRight:
                    sf.LineAlignment = StringAlignment.Center;
                    if (ClientRectangle.Height > imageHeight)
                        nTop = (ClientRectangle.Height - imageHeight) / 2;
                    break;
                case System.Drawing.ContentAlignment.TopRight:
                    sf.Alignment = StringAlignment.Far;
                    sf.LineAlignment = StringAlignment.Near;
                    nTop = this.ClientRectangle.Top;
                    break;
                default:
                    break;
            }
        }
    }
}
