/*
 * Extends the WinForms rich text box with theme colors picked from Common.AppearanceChange, a
 * fixed pixel font, a border locked to Fixed3D, URL detection locked off, and a custom two-tone
 * border. The theme colors are computed on first read and cached in static fields, so the mode in
 * effect at that first read applies to every instance from then on. InsertLink writes text at the
 * caret and marks it as a link through EM_SETCHARFORMAT. WndProc intercepts non-client painting to
 * draw the border into a memory DC.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace Alririo.Empowering.Windows.Forms
{
	[ToolboxBitmap(typeof(System.Windows.Forms.RichTextBox))]
	public class RichTextBox : System.Windows.Forms.RichTextBox
	{
		/// <summary>
		/// Color.Empty means the value has not been computed yet, and the getter below replaces it
		/// on first access.
		/// </summary>
		private static Color _stdBackColor = Color.Empty;
		private static Color stdBackColor
		{
			get
			{
				if (_stdBackColor == Color.Empty)
				{
					_stdBackColor = Common.AppearanceChange == Common.ModelEnum.Aspire ? 
						Color.FromArgb(242, 242, 242) : 
						Color.FromArgb(194, 207, 218);
				}

				return _stdBackColor;
			}
		}
        
		private static Color _stdForeColor = Color.Empty;
		private static Color stdForeColor
		{
			get
			{
				if (_stdForeColor == Color.Empty)
				{
					_stdForeColor = Common.AppearanceChange == Common.ModelEnum.Aspire ? 
						Color.Black : Color.FromArgb(3, 62, 104);
				}

				return _stdForeColor;
			}
		}
		
		private static Color _borderColor1 = Color.Empty;
		private static Color borderColor1
		{
			get
			{
				if (_borderColor1 == Color.Empty)
				{
					_borderColor1 = Common.AppearanceChange == Common.ModelEnum.Aspire ? 
						Color.FromArgb(80, 147, 31) : Color.FromArgb(16, 72, 112);
				}

				return _borderColor1;
			}
		}

		/// <summary>
		/// The inner border color does not depend on the appearance mode.
		/// </summary>
		private static Color borderColor2 = Color.FromArgb(219, 230, 242);

		/// <summary>
		/// The font is shared by every instance, and pixel units keep size 12 at the same height on
		/// every display DPI.
		/// </summary>
		private static Font stdFont = new Font(
			"Arial",
			12,
			FontStyle.Regular,
			GraphicsUnit.Pixel
			);

		public new Color ForeColor
		{
            get
            {
                base.ForeColor = stdForeColor;
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }
        public new Color BackColor
        {
            get
            {
                base.BackColor = stdBackColor;
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

		public RichTextBox() : base()
		{
			this.Font = stdFont;

			this.BorderStyle = BorderStyle.Fixed3D;
			this.DetectUrls = false;
		}

        /// <summary>
        /// The scroll bar is attached here because it needs the window handle, which does not exist
        /// yet in the constructor.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            AlririoScrollBar.SetScrollBar(this);
        }

		[
        Description("Don't turn on DetectUrls"),
        DefaultValue(false)
        ]
		public new bool DetectUrls
		{
			get { return base.DetectUrls; }
			set 
			{
				// Setting the property to true throws, while setting it to false passes through to
				// the base control.
				if (value) throw new ArgumentException();
				base.DetectUrls = value; 
			}
		}

		[Description("Only allow None border")]
		public new BorderStyle BorderStyle
		{
			get { return base.BorderStyle; }
			set
			{
				// Any value other than Fixed3D is rejected, including the designer's attempts to
				// set other styles.
				if (value != BorderStyle.Fixed3D) throw new System.ComponentModel.InvalidEnumArgumentException();
				base.BorderStyle = value;
			}
		}

		/// <summary>
		/// For example, with the caret at 5 and text "abc", the characters occupy positions 5 to 7
		/// and are formatted as a link, and the caret ends at 8. Any existing selection is replaced
		/// by the text.
		/// </summary>
		public void InsertLink(string text)
		{
			int start = this.SelectionStart;
			this.SelectedText = text;	//将文字插入到StartPostion位置并选取该文字

			this.Select(start, text.Length);
			SetLink();

			this.Select(start + text.Length, 0);	//清除选紊
		}

		private void SetLink()	//将选取的文字设为链接类型
		{	
			WIN32.CHARFORMAT2_STRUCT cf;
			cf = new WIN32.CHARFORMAT2_STRUCT ();
			// cbSize tells the rich edit control which CHARFORMAT version it has received.
			cf.cbSize = (UInt32)Marshal.SizeOf (cf);
			cf.dwMask	= WIN32.CFE_LINK;
			cf.dwEffects = WIN32.CFE_LINK;

			IntPtr WPARAM_SCF_SELECTION = new IntPtr (WIN32.SCF_SELECTION);	//设为只对选取的文字有效

			// The structure is copied to unmanaged memory because the message takes a pointer. It
			// can be freed right after the synchronous SendMessage returns.
			IntPtr LPARAM = Marshal.AllocCoTaskMem(Marshal.SizeOf(cf));
			Marshal.StructureToPtr(cf, LPARAM, false);

			IntPtr res = WIN32.SendMessage(this.Handle, WIN32.EM_SETCHARFORMAT, WPARAM_SCF_SELECTION, LPARAM);

			Marshal.FreeCoTaskMem(LPARAM);   
		}

		private void DrawBorderEx(Graphics g, Rectangle rect)
		{
			if ((this.Width <= 0) || (this.Height <= 0))
			{
				return;
			}

             // For a 100x20 rectangle, the outer frame covers pixels 0 to 99 and the inner frame
             // covers pixels 1 to 98, because DrawRectangle draws one pixel beyond its width and
             // height.
             int pointXOfRect = rect.X;
             int pointYOfRect = rect.Y;
             int widthOfRect = rect.Width;
             int heightOfRect = rect.Height;
			
			Pen pen = new Pen(borderColor1);
			try 
			{
                rect = new Rectangle(pointXOfRect, pointYOfRect, widthOfRect - 1,
                    heightOfRect - 1);
				g.DrawRectangle(pen, rect);
			}
			finally 
			{
				if (pen != null) pen.Dispose();
			}
	
			pen = new Pen(borderColor2);
			try 
			{
                rect = new Rectangle(pointXOfRect + 1, pointYOfRect + 1, widthOfRect - 3,
                    heightOfRect - 3);
				g.DrawRectangle(pen, rect);
			}
			finally 
			{
				if (pen != null) pen.Dispose();
			}
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			int msg = m.Msg;

			switch (msg)
			{   
				case WIN32.WM_NCPAINT: // 繪製控制得邊框區
					// In a 64-bit process or in Aspire mode, the default non-client painting runs
					// first. Otherwise, only the custom border is drawn.
					if ((IntPtr.Size == 8) || (Common.AppearanceChange == Common.ModelEnum.Aspire))
					{
						base.WndProc(ref m);
					}
                    DrawingTools.MemDC mem;
                    mem = new DrawingTools.MemDC(m.HWnd, this.Width, this.Height);
                    Graphics g = mem.GetGraphics();
                    Rectangle r = Rectangle.Ceiling(g.VisibleClipBounds);
                    DrawBorderEx(g, r);
                    g.Dispose();
                    mem.Dispose(); 
                    break;
				default: 
					base.WndProc(ref m);
					break;
			}
		}
	}
}
