/*
 * Draws a three-part horizontal bar from bitmaps: a left cap, a tiled middle strip and a right
 * cap, all as tall as the left cap. The constructor and OnSizeChanged keep bodyWidth equal to the
 * width left between the two caps, and OnPaint reads it to place the strip and the right cap. Each
 * paint builds the picture in an off-screen bitmap and copies it to the screen in one call.
 */
namespace Alririo.Empowering.eSettings.Views
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class GrayBackground : Alririo.Empowering.Windows.Forms.UserControl
    {
        public int bodyWidth;
        public int bodyHeight;

        private System.ComponentModel.Container components = null;

        public GrayBackground()
        {
            InitializeComponent();

            // Height is pinned to the left cap's height, and bodyWidth is what remains between the
            // caps; for example, a 200-wide control with 10-pixel caps leaves 180.
            this.bodyHeight = GrayBackgroundResources.recLeft.Height;
            this.Height = this.bodyHeight;
            this.bodyWidth = this.Width - GrayBackgroundResources.recLeft.Width - GrayBackgroundResources.recRight.Width;
        }

        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null)) 
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.Name = "GrayBackground";
            this.Size = new System.Drawing.Size(200, 36);
        }
        #endregion

        protected override void OnPaint(PaintEventArgs e)
        {
            Bitmap bmp;
            Image img = null;
            Rectangle rect = Rectangle.Empty;
            TextureBrush texture= null;

            // Composing everything in a bitmap first and drawing it once avoids showing the three
            // parts one after another.
            bmp = new Bitmap(this.Width, this.Height);
            Graphics g = Graphics.FromImage(bmp);

            img = GrayBackgroundResources.recLeft;
            rect = new Rectangle(0, 0, img.Width, img.Height);
            g.DrawImage(img, rect);

            rect = new Rectangle(GrayBackgroundResources.recLeft.Width, 0, this.bodyWidth, this.bodyHeight);
            img = GrayBackgroundResources.recMiddle;
            // Tile mode repeats the middle bitmap until the strip's width is filled.
            texture= new TextureBrush(img, System.Drawing.Drawing2D.WrapMode.Tile);
            g.FillRectangle(texture, rect);

            // The right cap starts where the strip ends, so it sits at the control's right edge
            // while bodyWidth matches the current width.
            rect = new Rectangle(GrayBackgroundResources.recLeft.Width + this.bodyWidth, 0, GrayBackgroundResources.recRight.Width, this.bodyHeight);
            img = GrayBackgroundResources.recRight;
            g.DrawImage(img, rect);

            e.Graphics.DrawImage(bmp, 0, 0);

            texture.Dispose();
            g.Dispose();
            bmp.Dispose();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Height may shrink below the cap height but never grows past it.
            if (this.Height > GrayBackgroundResources.recLeft.Height)
            {
                this.Height = GrayBackgroundResources.recLeft.Height;
            }
            this.bodyWidth = this.Width - GrayBackgroundResources.recLeft.Width - GrayBackgroundResources.recRight.Width;
            base.OnSizeChanged(e);
            // Repaints at once so the strip and right cap follow the new bodyWidth.
            this.Refresh();
        }
    }
}
