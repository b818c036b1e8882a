/*
 * Shows a borderless, topmost popup that lists the visible items of a ContextMenu as
 * ContextMenuItem controls and paints a tiled image frame and caption around them. Show builds the
 * item controls once through InitInternal, whose layout pass sizes the form, and then uses that
 * size to keep the popup inside the screen's working area at the click point. The form hides when
 * deactivated unless a submenu is open, and on WM_CANCELMODE it hides every item's submenu along
 * with itself.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Alririo.Empowering.Windows.Forms
{
	/// <summary>
	/// Owner-drawn form that shows the items of a context menu.
	/// </summary>
	internal class ContextMenuForm : System.Windows.Forms.Form
	{
		private const int _minWidth = 281;
		private const int _VSpacing = 5;	//vertical spacing
		private const int _HSpacing = 3;	//horizontal spacing
		
		private static Color _backgroundColor = Color.FromArgb(194, 207, 218);
		private static Color _foregroundColor = Color.FromArgb(3, 62, 104);
		/// <summary>
		/// Window message the system sends to cancel modes such as mouse capture; WndProc answers
		/// it by hiding the whole menu tree.
		/// </summary>
		private const int WM_CANCELMODE = 0x1F;
		private Image _img;
		/// <summary>
		/// The menu of the form.
		/// </summary>
		public ContextMenu Menu 
		{
			get
			{
				return _menu;
			}
			set
			{
				_menu = value;
			}
		}
		/// <summary>
		/// Set once items have been added and laid out, so the Load event and every later Show do
		/// not add the items a second time.
		/// </summary>
		private bool _isInit = false;
		/// <summary>
		/// If the parent form should receive mouse routing messages while the form is showing.
		/// </summary>
		public bool _isRouting = true;
		/// <summary>
		/// If one of the child items is showing below.
		/// </summary>
		public bool _isSubFormShowing = false;
        private Rectangle BG = new Rectangle();
        private ContextMenu _menu = null;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private readonly int WS_EX_TOOLWINDOW = 0x00000080;

		public ContextMenuForm()
		{
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            
            this.BackColor = _backgroundColor;
            this.ForeColor = _foregroundColor;
			this.ControlBox = false;
			FormBorderStyle = FormBorderStyle.None;
			
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.TopMost = true;
		}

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

		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint (e);
			DrawBorder(e);
			DrawCaption(e);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.ClientSize = new System.Drawing.Size(292, 302);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ContextMenuForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "ContextMenuForm";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.ContextMenuForm_Load);
			this.Deactivate += new System.EventHandler(this.ContextMenuForm_Deactivate);
		}
		#endregion

		/// <summary>
		/// While _isSubFormShowing is set the popup stays visible, so an open submenu keeps its
		/// parent menu on screen.
		/// </summary>
		private void ContextMenuForm_Deactivate(object sender, System.EventArgs e)
		{
			if (!_isSubFormShowing)
			{
				Hide();
			}
		}
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_TOOLWINDOW;
                return cp;
            }
        }

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			if (m.Msg == WM_CANCELMODE)
			{
				this.HideAll();
			}
			base.WndProc(ref m);
		}

		/// <summary>
		/// Declared with new, so only calls through a ContextMenuForm reference get the null check
		/// and placement. InitInternal must run first because the placement reads the Height and
		/// Width that DesideLayout sets.
		/// </summary>
		public new void Show()
		{
			if (_menu == null)
			{
				this.Hide();
				return;
			}
			InitInternal();
			//desides the position of the window
			if (Menu.GetClickY() + this.Height > Screen.GetWorkingArea(Menu.GetClickPoint()).Bottom)
			{
				this.Top = Menu.GetClickY() - this.Height;
			}
			else
			{
				this.Top = Menu.GetClickY();
			}
			// When less than the form width remains to the right of the click, the form is pinned
			// to the right edge of the working area rather than flipped to the left of the click.
			if (Screen.GetWorkingArea(Menu.GetClickPoint()).Right - Menu.GetClickX() < this.Width)
			{
				this.Left = Screen.GetWorkingArea(Menu.GetClickPoint()).Right - this.Width;
			}
			else
			{
				this.Left = Menu.GetClickX();
			}
			
			base.Show ();
		}

		public new void Hide()
		{
			base.Hide ();
		}

		private void DrawBorder(PaintEventArgs e)
		{
			// The frame is fitted to the ceiling of the visible clip bounds; each edge strip is 20
			// pixels thick and stops 20 pixels short of both ends to leave room for the corner
			// tiles.
			Rectangle clientRect = System.Drawing.Rectangle.Ceiling(e.Graphics.VisibleClipBounds);
			//Paint Background picture of the form
			_img = ContextMenuRes.MenuBg_LM;
			// Only the left-edge image is checked; when it is missing no part of the frame is
			// drawn.
			if (_img == null)
			{
				return ;
			}
			//frame left side
			this.BG.X = 0;
			this.BG.Y = 20;
			this.BG.Width = 20;
			this.BG.Height = clientRect.Height - 40;
			using( TextureBrush tb = new TextureBrush( _img, System.Drawing.Drawing2D.WrapMode.Tile ))
			{
				// Shifts the texture origin to the strip's corner so the tiles start at the
				// image's top-left instead of at the form's origin.
				tb.TranslateTransform( this.BG.X, this.BG.Y );
				try
				{
					e.Graphics.FillRectangle( tb, this.BG );
				}
				catch (ExternalException exp)
				{
					// GDI+ failures surface as ExternalException; the edge fill is skipped and the
					// message goes to debug output so painting continues.
					System.Diagnostics.Debug.WriteLine(exp.Message);
				}
			}
			//frame right side
			_img = ContextMenuRes.MenuBg_RM;
			this.BG.X = clientRect.Right - 20;
			this.BG.Y = 20;
			this.BG.Width = 20;
			this.BG.Height = clientRect.Height - 40;
			using( TextureBrush tb = new TextureBrush( _img, System.Drawing.Drawing2D.WrapMode.Tile ))
			{
				tb.TranslateTransform( this.BG.X, this.BG.Y );
				try
				{
					e.Graphics.FillRectangle( tb, this.BG );
				}
				catch (ExternalException exp)
				{
					System.Diagnostics.Debug.WriteLine(exp.Message);
				}
			}
			//frame top side
			_img = ContextMenuRes.MenuBg_TM;
			this.BG.X = 20;
			this.BG.Y = 0;
			this.BG.Width = clientRect.Width - 40;
			this.BG.Height = 20;
			using( TextureBrush tb = new TextureBrush( _img, System.Drawing.Drawing2D.WrapMode.Tile ))
			{
				tb.TranslateTransform( this.BG.X, this.BG.Y );
				try
				{
					e.Graphics.FillRectangle( tb, this.BG );
				}
				catch (ExternalException exp)
				{
					System.Diagnostics.Debug.WriteLine(exp.Message);
				}
			}
			//frame bottom side
			_img = ContextMenuRes.MenuBg_BM;
			this.BG.X = 20;
			this.BG.Y = clientRect.Bottom - 20;
			this.BG.Width = clientRect.Width - 40;
			this.BG.Height = 20;
			using( TextureBrush tb = new TextureBrush( _img, System.Drawing.Drawing2D.WrapMode.Tile ))
			{
				tb.TranslateTransform( this.BG.X, this.BG.Y );
				try
				{
					e.Graphics.FillRectangle( tb, this.BG );
				}
				catch (ExternalException exp)
				{
					System.Diagnostics.Debug.WriteLine(exp.Message);
				}
			}
			//frame corner LT
			_img = ContextMenuRes.MenuBg_LT;
			this.BG.X = 0;
			this.BG.Y = 0;
			this.BG.Width = 20;
			this.BG.Height = 20;
			using( TextureBrush tb = new TextureBrush( _img, System.Drawing.Drawing2D.WrapMode.Tile ))
			{
				tb.TranslateTransform( this.BG.X, this.BG.Y );
				e.Graphics.FillRectangle( tb, this.BG );
			}
			//frame corner LB
			_img = ContextMenuRes.MenuBg_LB;
			this.BG.X = 0;
			this.BG.Y = clientRect.Bottom - 20;
			this.BG.Width = 20;
			this.BG.Height = 20;
			using( TextureBrush tb = new TextureBrush( _img, System.Drawing.Drawing2D.WrapMode.Tile ))
			{
				tb.TranslateTransform( this.BG.X, this.BG.Y );
				e.Graphics.FillRectangle( tb, this.BG );
			}
			//frame corner RT
			_img = ContextMenuRes.MenuBg_RT;
			this.BG.X = clientRect.Right - 20;
			this.BG.Y = 0;
			this.BG.Width = 20;
			this.BG.Height = 20;
			using( TextureBrush tb = new TextureBrush( _img, System.Drawing.Drawing2D.WrapMode.Tile ))
			{
				tb.TranslateTransform( this.BG.X, this.BG.Y );
				e.Graphics.FillRectangle( tb, this.BG );
			}
			//frame corner RB
			_img = ContextMenuRes.MenuBg_RB;
			this.BG.X = clientRect.Right - 20;
			this.BG.Y = clientRect.Bottom - 20;
			this.BG.Width = 20;
			this.BG.Height = 20;
			using( TextureBrush tb = new TextureBrush( _img, System.Drawing.Drawing2D.WrapMode.Tile ))
			{
				tb.TranslateTransform( this.BG.X, this.BG.Y );
				e.Graphics.FillRectangle( tb, this.BG );
			}
		}
		private void DrawCaption(PaintEventArgs e)
		{
			//Paint the caption of the form
			//caption left side
			this.BG.X = 0;
			this.BG.Y = 0;
			this.BG.Width = ContextMenuRes.MenuCaption_L.Width;
			this.BG.Height = ContextMenuRes.MenuCaption_L.Height;
			_img = ContextMenuRes.MenuCaption_L;
			e.Graphics.DrawImage(_img, this.BG);
			//caption right side
			_img = ContextMenuRes.MenuCaption_R;
			// The right half is placed just after the left one and reuses the left image's width
			// and height.
			this.BG.X += this.BG.Width;
			e.Graphics.DrawImage(_img, this.BG);
			//caption text
			_img = ContextMenuRes.MenuTitle;
			this.BG.X = 3;
			this.BG.Y = 5;
			this.BG.Width = ContextMenuRes.MenuTitle.Width;
			this.BG.Height = ContextMenuRes.MenuTitle.Height;
			e.Graphics.DrawImage(_img, this.BG);
		}
		private void ContextMenuForm_Load(object sender, System.EventArgs e)
		{
			InitInternal();
		}
		private void InitInternal()
		{
			if (!_isInit)
			{
				// The controls must exist before DesideLayout measures and stacks them.
				AddAllItems(_menu.MenuItems);
				_isInit = true;
				DesideLayout();
			}
		}
		private void AddAllItems(Menu.MenuItemCollection e)
		{
			foreach (MenuItem menuItem in e)
			{
				if (!menuItem.Visible)
				{
					continue;
				}
				ContextMenuItem menuItem2 = new ContextMenuItem();
				menuItem2.Text = menuItem.Text;
				menuItem2.Left = _HSpacing;
				menuItem2.Init(this, menuItem);
				this.Controls.Add(menuItem2);
			}
		}
		public void HideAll()
		{
			// Casts every child control to ContextMenuItem, which holds while AddAllItems is the
			// only code adding controls to this form.
			foreach (ContextMenuItem item in this.Controls)
			{
				item._isSubMenuShowing = false;
				item._subfrm.Hide();
			}
			this.Hide();
		}
		private void DesideLayout()
		{
			// Reading Handle creates the window handle if needed, so text can be measured before
			// the form is shown.
			Graphics g = Graphics.FromHwnd(this.Handle);
			this.Width = _minWidth;
			int lastTop = ContextMenuRes.MenuCaption_L.Height;	//the low side of the last menu item
			foreach (ContextMenuItem item in this.Controls)
			{
				SizeF strSize = g.MeasureString(item.Text, item.Font);
				item.Width = (int)Math.Ceiling(strSize.Width);
				// Keeps a 3-pixel margin on each side: text 100.3 pixels wide gives 101, and 107 <
				// 281 stretches the item to 275; text 300 wide widens the form to 306.
				if (item.Width + (_HSpacing * 2) < this.Width)
				{
					item.Width = this.Width - (_HSpacing * 2);
				}
				else
				{
					this.Width = item.Width + (_HSpacing * 2);
				}
				// An item whose text is a single dash is a separator, laid out 10 pixels tall.
				if (item.Text == "-")
				{
					item.Height = 10;
				}
				else
				{
					item.Height = (int)Math.Ceiling(strSize.Height) + _VSpacing;
				}
				// Items stack downward from below the caption image; lastTop always marks the
				// bottom of the last item placed.
				item.Top = lastTop;
				lastTop += item.Height;
			}
			this.Height = lastTop + _VSpacing;
			g.Dispose();
		}
	}
}
