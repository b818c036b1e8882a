using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.InteropServices;


using System.Security.Permissions;

namespace Alririo.Empowering.Windows.Forms
{
    /// <summary>
    /// A more feature-rich version of ListBox
    /// </summary>
	[ToolboxBitmap(typeof(System.Windows.Forms.ListBox))]
	public class ListBox : System.Windows.Forms.ListBox
	{
		#region Win32API
		[DllImport("user32.dll", SetLastError=true) ]
		private static extern IntPtr GetWindowDC(IntPtr hWnd);

		[DllImport("user32.dll", SetLastError=true) ]
		private static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

		#endregion
		#region member variables
		private static Color _borderColor1 = Color.Empty;
		/// <summary>
		/// Computed once on first use, with Color.Empty meaning "not yet set". A later change of
		/// Common.AppearanceChange does not alter the cached colour. The other lazy colours below
		/// follow the same rule.
		/// </summary>
		private static Color borderColor1 {get {
			if (_borderColor1 == Color.Empty)
				_borderColor1 = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.FromArgb(80, 147, 31) : Color.FromArgb(16, 72, 112);
			return _borderColor1;
		}}
		private static Color borderColor2 = Color.FromArgb(219,230,242);
		private static Color _selectedItem = Color.Empty;
		private static Color selectedItem {get {
			if (_selectedItem == Color.Empty)
				_selectedItem = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.FromArgb(164, 218, 121) : Color.FromArgb(78, 193, 251);
			return _selectedItem;
		}}
		private static Color disabledTextColor = Color.FromArgb(155,155,155);
		private static Color _enabledTextColor = Color.Empty;
		private static Color enabledTextColor {get {
			if (_enabledTextColor == Color.Empty)
				_enabledTextColor = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.Black : Color.FromArgb(3, 62, 104);
			return _enabledTextColor;
		}}
		#endregion
		
		/// <summary>
		/// The font color
		/// </summary>
		public new Color ForeColor 
		{ 
			get 
			{ 
				// Each read recomputes the colour from the appearance model and writes it into the
				// base, so a value given to the setter lasts only until the next read.
				base.ForeColor = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.Black : Color.FromArgb(3, 62, 104);
				return base.ForeColor;
			}
			set
			{
				base.ForeColor = value;
			}
		}

		/// <summary>
		/// The background color of the control.
		/// </summary>
		public new Color BackColor 
		{
			get
			{
				// Each read recomputes the colour from the appearance model and writes it into the
				// base, so a value given to the setter lasts only until the next read.
				base.BackColor = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.FromArgb(242, 242, 242): Color.FromArgb(219, 230, 242);
				return base.BackColor;
			}

			set
			{
				base.BackColor = value;
			}
		}
    
		private System.ComponentModel.Container components = null;

		#region Constructors

		/// <summary>
		/// Required for designer support
		/// </summary>
		public ListBox()
		{
			InitializeComponent();

			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			this.BorderStyle = BorderStyle.Fixed3D;
			// With OwnerDrawFixed, OnDrawItem paints every item. WinForms raises MeasureItem only
			// in OwnerDrawVariable mode, so OnMeasureItem is not called in this mode.
			base.DrawMode = DrawMode.OwnerDrawFixed;
			this.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
		}
		#region OnHandleCreated
		/// <summary>
		/// Resets the scrollbar.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated (e);
					AlririoScrollBar.SetScrollBar(this);
		}
		#endregion
		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region OnDrawItem
		/// <summary>
		/// Draws a single item.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnDrawItem(System.Windows.Forms.DrawItemEventArgs e)
		{
			// The index is -1 when an empty list box is painted, for instance for the focus area,
			// so there is nothing to draw.
			if (e.Index < 0 || Items.Count <= 0)
			{ // There are no items...return
				return;
			}

			// This centres a 16x16 icon. For example, with bounds at Y=20 and height 20, the icon
			// top is 22 and it sits at X+2. The text then starts 5 pixels after the icon's right
			// edge, at X+23.
			int imgTop = e.Bounds.Y + (e.Bounds.Height / 2) - 8;
			Rectangle imgLn = new Rectangle(e.Bounds.X + 2, imgTop, 16, 16); // Image space
			Rectangle textLn = new Rectangle(imgLn.Right + 5, e.Bounds.Y, e.Bounds.Right - imgLn.Right - 5, e.Bounds.Height); // Text space

			// Define the text alignment

			StringFormat alignLeft = new StringFormat();
			Font itemFont = this.Font;

			alignLeft.Alignment = StringAlignment.Near;
			alignLeft.LineAlignment = StringAlignment.Center;
			alignLeft.FormatFlags = StringFormatFlags.NoWrap;
			alignLeft.Trimming = StringTrimming.None;
			
			if (e.Index > -1 && Items.Count > 0)
			{ // We have valid items
				if ((e.State & DrawItemState.Selected) != 0)
				{ // The item is selected
					try
					{ // Hide the standard background and replace with custom color.
						// A GDI+ ExternalException while filling is ignored, so the text is still
						// drawn over the default background.
						e.Graphics.FillRectangle(new SolidBrush(selectedItem), e.Bounds);
					}
					catch (System.Runtime.InteropServices.ExternalException)
					{
						{}
					}
				}
				else
				{ // Not selected...draw normally
					e.DrawBackground();
				}

				// This is an exact type match. Subclasses of ListBoxItem are drawn like plain
				// items, using full bounds and no icon.
				if (Items[e.Index].GetType() == typeof(Alririo.Empowering.Windows.Forms.ListBoxItem))
				{ // We're dealing with Alririo.Empowering.Windows.Forms.ListBoxItems
					Alririo.Empowering.Windows.Forms.ListBoxItem item = (Alririo.Empowering.Windows.Forms.ListBoxItem)Items[e.Index];

					if (item.Image != null) 
					{ // See if we need to draw an image
						e.Graphics.DrawImage(item.Image, imgLn);
					}
					if (item.Font != null) 
					{ // See if we need to use a custom font
						itemFont = item.Font;
					}
					// The text takes the whole row, so an image, if one is set, is drawn under the
					// start of the text.
					if (item.NoIndent) 
					{ // If the item has no icon, don't indent for it.
						textLn = e.Bounds;
					}
				}
				else
				{ // Just a regular item
					textLn = e.Bounds;
				}
					   
				if (this.Enabled)
				{ // The main listbox is enabled...write text normally with our opaque coloring
					// Text colour comes from the enabled or disabled colour, never from ForeColor.
					e.Graphics.DrawString(Items[e.Index].ToString(), itemFont, new SolidBrush(enabledTextColor), textLn, alignLeft);
				}
				else
				{ // The listbox is disabled...write text using "disabled" text coloring
					e.Graphics.DrawString(Items[e.Index].ToString(), itemFont, new SolidBrush(disabledTextColor), textLn, alignLeft);
				}
            
			}

			alignLeft.Dispose();
		}
		#endregion
		#endregion

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#region WndProc

		/// <summary>
		/// patches up to win2k message regarding nonclient area paints
		/// </summary>
		/// <param name="m"></param>
		protected override void WndProc(ref Message m)
		{
			switch (m.Msg)
			{
				// 0x0085 is WM_NCPAINT. On 64-bit or in the Aspire model the default frame is
				// painted first. In every case the custom border is then drawn over the whole
				// window through MemDC.
				case 0x0085: // tracked down through experimentation. draw our own border!
					{
						if (IntPtr.Size == 8 || Common.AppearanceChange == Common.ModelEnum.Aspire)
							base.WndProc(ref m);
						Alririo.Empowering.DrawingTools.MemDC buffer = new Alririo.Empowering.DrawingTools.MemDC(m.HWnd, this.Width, this.Height);
						Graphics g = buffer.GetGraphics();
						Rectangle clip = Rectangle.Ceiling(g.VisibleClipBounds);

						this.DrawBorder(g, clip);
            
						g.Dispose();
						buffer.Dispose();
					}
					break;
				default:
					base.WndProc(ref m);			//Call base class window proc
					break;
			}
		}
		#endregion
		#region DrawBorder
		/// <summary>
		/// Draws the actual border around the control.  Pretty simple since the control can't contain anything.
		/// </summary>
		private void DrawBorder(Graphics g, Rectangle rect)
		{
			DrawBorderEx(g, rect);
		}
		/// <summary>
		/// New version of DrawBorder per _spec_
		/// </summary>
		/// <param name="g"></param>
		/// <param name="rect"></param>
		private void DrawBorderEx(Graphics g, Rectangle rect)
		{
			// A zero or negative size has no border to draw.
			if (this.Width <= 0 || this.Height <= 0)
				return;
			int x = rect.Left;
			int y = rect.Top;
			// DrawRectangle covers width+1 pixels, hence the -1. For a 100x50 clip, the outer line
			// runs from 0,0 to 99,49 and the inner rectangle starts at 1,1 with size 96x46.
			int width = rect.Width - 1;
			int height = rect.Height - 1;

			using (Pen pen = new Pen(borderColor1))
			{
				g.DrawRectangle(pen, x, y, width, height);
			}

			x++;
			y++;
			width -= 2;
			height -= 2;

			using (Pen pen = new Pen(borderColor2))
			{
				g.DrawRectangle(pen, x, y, width, height);
			}
		}
		#endregion
		#region OnMeasureItem
		/// <summary>
		/// Measures the items.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMeasureItem(MeasureItemEventArgs e) 
		{
		  base.OnMeasureItem(e);

		  if (e.Index == -1)
		  { // This is a trivial case...don't need to run the rest of the code.
			 return;
		  }

		  if (Items.Count <= 0)
		  { // There are no items...return.
			  return;
		  }

		  SizeF size = e.Graphics.MeasureString(Items[e.Index].ToString(), this.Font);
		  // Adds 4 pixels of padding to the measured text height. The height is measured with the
		  // control font, not with an item's own font.
		  e.ItemHeight = (int)size.Height + 4;
		}
		#endregion
	}
    /// <summary>
    /// An item for the custom ListBox. The list box displays ToString, which returns Text, and a
    /// null Text draws as empty.
    /// </summary>
    public class ListBoxItem
    {
        #region variables
        private string _text = "";
        private Image _img = null;
        private object _tag = null;
        private Font _font = null;
        private bool _noIndent = false;
        #endregion

        #region properties
        /// <summary>
        /// The display text of the listbox item
        /// </summary>
        [Localizable(true)]
        public string Text { get {return _text;} set {_text = value;} }
        /// <summary>
        /// The 16x16 image of the listbox item.  Pass null if this item doesn't have an image.
        /// </summary>
        public Image Image { get {return _img;} set {_img = value;} }
        /// <summary>
        /// A convenience variable to store information about the item
        /// </summary>
        public object Tag { get {return _tag;} set {_tag = value;} }
        /// <summary>
        /// The font of the item
        /// </summary>
        public Font Font { get {return _font;} set {_font = value;} }
        /// <summary>
        /// Draws the item as if it didn't have an icon.
        /// </summary>
        public bool NoIndent { get {return _noIndent;} set {_noIndent = value;} }

        #endregion

        #region members
        /// <summary>
        /// Initializes the listbox item with display text.
        /// </summary>
        /// <param name="text"></param>
        public  ListBoxItem(string text)
        {
            _text = text;
        }

        /// <summary>
        /// Initializes the listbox item with display text and an image.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="img"></param>
        public ListBoxItem(string text, Image img)
        {
            _text = text;
            _img = img;
        }

        /// <summary>
        /// Initializes the listbox item with an image.
        /// </summary>
        /// <param name="img"></param>
        public ListBoxItem(Image img)
        {
            _img = img;
        }

        public override string ToString()
        {
            return _text;
        }
        #endregion
    }
}
