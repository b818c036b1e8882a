/*
 * Paints a panel with a theme-dependent fill and a double outline whose corners are cut off
 * diagonally: an outer line in the theme border color and a white line one pixel inside it. Both
 * outlines are built as GraphicsPaths in the constructor and rebuilt on every SizeChanged.
 * OnPaintBackground fills the client area and then strokes them, and it does not call the base
 * background painting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Alririo.Empowering.Windows.Forms
{
	[ToolboxBitmap(typeof(Panel))]
	public class Panel : System.Windows.Forms.Panel
	{
		/// <summary>
		/// Built from ClientRectangle by generateBorderPath; OnPaintBackground only reads them, so
		/// they must exist before the first paint.
		/// </summary>
		private GraphicsPath outterBorder = null;
		private GraphicsPath innerBorder = null;
		static Color _borderColor = System.Drawing.Color.Empty;
		
		/// <summary>
		/// Cached in a static shared by every Panel, so Common.AppearanceChange is consulted only
		/// on the first read.
		/// </summary>
		private static Color borderColor
		{
			get
			{
				if ( _borderColor == System.Drawing.Color.Empty)
					_borderColor = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.FromArgb(80, 147, 31) : Color.FromArgb(136, 158, 178);
				return _borderColor;
			}
		}
		
		private System.ComponentModel.IContainer components = null;
		
		// original BackColor of Panel is different. it has two type of color,
		// it is white in Skylake and gray in Kabylake.
		new public Color BackColor
		{
			get
			{
				// Every read rewrites base.BackColor from the theme, so a value given to the
				// setter is overwritten as soon as the getter runs, including the read in
				// OnPaintBackground.
				base.BackColor = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.FromArgb(255, 255, 255) : Color.FromArgb(194, 207, 218);
				return base.BackColor;
			}
			set
			{
				base.BackColor = value;
			}
		}
		
		public Panel():base()
		{
			InitializeComponent();
			generateBorderPath();
		    this.SizeChanged += new EventHandler( Panel_SizeChanged );
		}
		
		void Panel_SizeChanged(object sender, EventArgs e)
		{
			generateBorderPath();
		}
		
		private void generateBorderPath()
		{
			Rectangle clientRect = this.ClientRectangle;
			outterBorder = renderBorderPath( clientRect );
			innerBorder = renderBorderPath( clientRect.X+1, clientRect.Y+1, clientRect.Width-2, clientRect.Height-2 );
		}
		
		//Paint back ground
		protected override void OnPaintBackground(PaintEventArgs pevent)
		{
			Graphics g = pevent.Graphics;
			Rectangle paintArea = this.ClientRectangle;
			try {
				using ( Brush b = new SolidBrush(this.BackColor) ) {
					try {
						g.FillRectangle(b,paintArea);
					} catch ( ExternalException ) {
					}
				}
			} catch ( ExternalException ) {
				int errorCode = Marshal.GetLastWin32Error();
			}
			
			using ( Pen pen = new Pen( borderColor ) )
				g.DrawPath(pen, outterBorder);
			using ( Pen pen = new Pen( Color.White ) )
				g.DrawPath(pen, innerBorder);
		}
		private static GraphicsPath renderBorderPath( Rectangle clientRect )
		{
			return renderBorderPath( clientRect.X, clientRect.Y, clientRect.Width, clientRect.Height );
		}
		
		private static GraphicsPath renderBorderPath( int x, int y, int width, int height )
		{
			GraphicsPath gp = new GraphicsPath();
			//Graphic border
			gp.Reset();
			// Example for a 100x50 rectangle at (0,0): width and height become 95 and 45, and the
			// eight segments run (2,0)-(97,0)-(99,2)-(99,47)-(97,49)-(2,49)-(0,47)-(0,2)-(2,0),
			// touching pixels 0 to 99 and 0 to 49 with 2-pixel diagonal corners.
			int i = 2; //offset
			width -= 5;
			height -= 5;
			
			//top edge
			x += i;
		 	gp.AddLine( x, y, x + width, y);

		 	// top-right
		    x += width;
		 	gp.AddLine(x, y, x + i, y + i);
		 	
		 	//right edge
		 	x += i;
		 	y += i;
		 	gp.AddLine(x, y, x, y + height );
		 	
		 	// bottom-right
		    y += height;
		 	gp.AddLine(x, y, x - i, y + i );
		 	
		 	//bottom edge
		 	x -= i;
		 	y += i;
		 	gp.AddLine(x, y, x - width , y );
		    
		    // bottom-left
		 	x -= width;
		 	gp.AddLine(x, y, x - i , y - i );
		 	
		 	//left edge
		 	x -= i;
		 	y -= i;
		 	gp.AddLine(x, y, x , y - height );
		 	
		 	// top-left
		 	y -= height;
		 	gp.AddLine(x, y, x + i , y - i );
			
			return gp;
		}
		
		protected override void Dispose(bool disposing)
		{
			// components is created in InitializeComponent, so after construction the paths are
			// disposed whenever disposing is true.
			if( disposing && (components!=null) ){
				innerBorder.Dispose();
				outterBorder.Dispose();
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region Designer Generated Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion
	}
}
