using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace Alririo.Empowering.Shared.UI
{
    /// <summary>
    /// </summary>
    public class GrayBackground : Alririo.Empowering.Windows.Forms.UserControl
    {
        private System.ComponentModel.Container components = null;
        public int bodyWidth;
        public int bodyHeight;

		public GrayBackground()
		{
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            // Height is pinned to the left cap image, and the middle and right parts are drawn at
            // that same height.
            bodyHeight = GrayBackgroundResources.recLeft.Height;
            base.Height = bodyHeight;
            // The body is whatever lies between the two caps; a 200-pixel control with 10-pixel
            // caps gives a 180-pixel body.
            bodyWidth = base.Width - GrayBackgroundResources.recLeft.Width - GrayBackgroundResources.recRight.Width;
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
            //
            // GrayBackground
            //
            this.Name = "GrayBackground";
            this.Size = new System.Drawing.Size(200, 36);
		}
		#endregion

		#region Event Handler
		/// <summary>
		/// Paint the left, tiled middle and right parts of the background
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			Image      image = null;
			Rectangle rect = Rectangle.Empty;
			TextureBrush texBrus = null;

			// The three parts are drawn into an off-screen bitmap and copied once, so they appear
			// on screen together.
			Bitmap backBuffer    = new Bitmap(base.Width, base.Height);
			Graphics backGraphic = Graphics.FromImage(backBuffer);

			image = GrayBackgroundResources.recLeft;
			rect  = new Rectangle(0, 0, image.Width, image.Height);
			backGraphic.DrawImage(image, rect);
            
			rect     = new Rectangle(GrayBackgroundResources.recLeft.Width, 0, bodyWidth, bodyHeight);
			image    = GrayBackgroundResources.recMiddle;
			texBrus  = new TextureBrush(image, WrapMode.Tile);

			backGraphic.FillRectangle(texBrus, rect);

			// The right cap starts where the tiled body ends.
			rect     = new Rectangle(GrayBackgroundResources.recLeft.Width + bodyWidth, 0, GrayBackgroundResources.recRight.Width, bodyHeight);
			image    = GrayBackgroundResources.recRight;
			backGraphic.DrawImage(image, rect);

			e.Graphics.DrawImage(backBuffer, 0, 0);
			texBrus.Dispose();
			backGraphic.Dispose();
			backBuffer.Dispose();
		}
		
		/// <summary>
		/// Recalculate the width of body
		/// </summary>
		/// <param name="e"></param>
		protected override void OnSizeChanged(EventArgs e)
		{
            // Height may shrink but never grow past the cap image. Setting it raises SizeChanged
            // again, and the second pass finds the height within the limit.
            if (base.Height > GrayBackgroundResources.recLeft.Height)
			{
                base.Height = GrayBackgroundResources.recLeft.Height;
			}
            bodyWidth = base.Width - GrayBackgroundResources.recLeft.Width - GrayBackgroundResources.recRight.Width;
			base.OnSizeChanged(e);
			this.Refresh();
		}
		#endregion
    }
}
