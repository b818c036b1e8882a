/*
 * Borderless top-most tool window that shows the visible children of one MenuItem as a cascading
 * sub-menu of a ContextMenuForm. Init must give it the parent item and form before it is loaded or
 * shown. The first of Show, Load or Activated then builds one ContextMenuSubItem per visible child
 * and sizes the form around them. Placement uses the screen's working area, and painting tiles
 * eight skin images into 20-pixel border bands. Closing goes through Deactivate and WM_CANCELMODE.
 * These update visibility flags shared with the parent item and form, and can hide the whole menu
 * chain through the parent's HideAll.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace Alririo.Empowering.Windows.Forms
{
    /// <summary>
    /// Sub menu form
    /// </summary>
    internal class ContextMenuSubForm : Form
    {
        /// <summary>
        /// Vertical padding added under each text row and once more below the last item.
        /// </summary>
        private const int _VSpacing = 5;
        /// <summary>
        /// Horizontal margin kept on both sides of every item, so items are the form width minus 6.
        /// </summary>
        private const int _HSpacing = 3;

        private const int WM_CANCELMODE = 0x1F;


        private Image _img;

        /// <summary>
        /// The starting form width; DesideLayout only grows the form from here.
        /// </summary>
        private int _minWidth = 120;
        /// <summary>
        /// Scratch rectangle reused for each border band in DrawBorder.
        /// </summary>
        private Rectangle BG = new Rectangle();


        private ContextMenuItem _item = null;
        internal ContextMenuForm _parent = null;

        /// <summary>
        /// Set once the items are built, so later Load or Activated calls do not add them twice.
        /// </summary>
        private bool _isInit = false;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Static colours shared by every sub-menu instance.
        /// </summary>
        private static Color _backgroundColor = Color.FromArgb(194,207,218);
        private static Color _foregroundColor = Color.FromArgb(3, 62, 104);

        /// <summary>
        /// Tool windows are kept off the taskbar and out of the Alt+Tab list.
        /// </summary>
        private readonly int WS_EX_TOOLWINDOW = 0x80;


        /// <summary>
        /// Initialize an instance of ContextMenuSubForm class
        /// </summary>
        public ContextMenuSubForm()
        {
            InitializeComponent();

            base.BackColor = _backgroundColor;
            base.ForeColor = _foregroundColor;

            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            base.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);            
        }

        /// <summary>
        /// Show window at specified position
        /// </summary>
        /// <param name="pos"></param>
        public void Show(Point pos)
        {
            // Builds and lays out the items first, so Width and Height are final before placement
            // is worked out.
            InitInternal();

            Rectangle pscreen = Screen.GetWorkingArea(pos);

            // Placed below the cursor when it fits; otherwise bottom-aligned with the working
            // area's bottom edge.
            if ((pscreen.Bottom - pos.Y) > this.Height)
                this.Top = pos.Y;
            else
                this.Top = pscreen.Bottom - this.Height;

            // If the form does not fit to the right of pos, it opens to the left of the parent
            // menu form instead, so _parent must already be set through Init.
            if ((pscreen.Right - pos.X) > this.Width)
                this.Left = pos.X;
            else
                this.Left = _parent.Left - this.Width;

            this.Show();
        }

        /// <summary>
        /// Initialize an instance of current class
        /// </summary>
        /// <param name="item">The menu item of parent menu</param>
        /// <param name="form">The parent form</param>
        public void Init(ContextMenuItem item,ContextMenuForm form)
        {
            // Must run before the form is loaded or shown, because InitInternal reads _item and
            // Show, WndProc and Deactivate read _parent.
            _item = item;
            _parent = form;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            DrawBorder(e);
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // Adds the tool-window extended style on top of the base style bits without
                // clearing them.
                cp.ExStyle |= WS_EX_TOOLWINDOW;
                return cp;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Windows sends WM_CANCELMODE when modal tracking is cancelled. The whole menu chain
            // is closed through the parent before default handling runs.
            if (m.Msg == WM_CANCELMODE)
            {
                _parent.HideAll();
            }
            base.WndProc(ref m);
        }

        private void InitializeComponent()
        {
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(152, 212);

            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ContextMenuSubForm";
            this.ShowInTaskbar = false;

            this.StartPosition = FormStartPosition.Manual;
            this.Text = "ContextMenuSubForm";
            this.TopMost = true;

            this.Load += new System.EventHandler(this.ContextMenuSubForm_Load);
            this.Activated += new System.EventHandler(this.ContextMenuSubForm_Activated);
            this.Deactivate += new System.EventHandler(this.ContextMenuSubForm_Deactivate);
        }

        /// <summary>
        /// Draw the border of form
        /// </summary>
        /// <param name="e"></param>
        private void DrawBorder(PaintEventArgs e)
        {
            // Band positions come from the visible clip bounds, so they match the form's edges
            // when the whole client area is repainted. For a 152×212 client, the side bands run
            // from y = 20 with height 172, and the bottom band starts at y = 192.
            Rectangle pbounds = Rectangle.Ceiling(e.Graphics.VisibleClipBounds);

            _img = ContextMenuRes.MenuBg_LM;
            // Only the first image is checked; if it is missing, no band is drawn.
            if (_img == null)
                return;

            BG.X = 0;
            BG.Y = 20;
            BG.Width = 20;
            BG.Height = pbounds.Height - 40;
            using (TextureBrush bru = new TextureBrush(_img, System.Drawing.Drawing2D.WrapMode.Tile))
            {
                // Moves the tile origin to the band's top-left, so each band starts with a whole
                // tile instead of wherever the form-origin tiling would fall.
                bru.TranslateTransform(BG.X, BG.Y);
                e.Graphics.FillRectangle(bru, BG);
            }


            _img = ContextMenuRes.MenuBg_RM;

            BG.X = pbounds.Right - 20;
            BG.Y = 20;
            BG.Width = 20;
            BG.Height = pbounds.Height - 40;
            using (TextureBrush bru = new TextureBrush(_img, System.Drawing.Drawing2D.WrapMode.Tile))
            {
                bru.TranslateTransform(BG.X, BG.Y);
                e.Graphics.FillRectangle(bru, BG);
            }


            _img = ContextMenuRes.MenuBg_TM;

            BG.X = 20;
            BG.Y = 0;
            BG.Width = pbounds.Width - 40;
            BG.Height = 20;
            using (TextureBrush bru = new TextureBrush(_img, System.Drawing.Drawing2D.WrapMode.Tile))
            {
                bru.TranslateTransform(BG.X, BG.Y);
                e.Graphics.FillRectangle(bru, BG);
            }


            _img = ContextMenuRes.MenuBg_BM;

            BG.X = 20;
            BG.Y = pbounds.Bottom - 20;
            BG.Width = pbounds.Width - 40;
            BG.Height = 20;
            using (TextureBrush bru = new TextureBrush(_img, System.Drawing.Drawing2D.WrapMode.Tile))
            {
                bru.TranslateTransform(BG.X, BG.Y);
                e.Graphics.FillRectangle(bru, BG);
            }


            // Corners are filled after the edges, each in a fixed 20×20 square.
            _img = ContextMenuRes.MenuBg_LT;

            BG.X = 0;
            BG.Y = 0;
            BG.Width = 20;
            BG.Height = 20;
            using (TextureBrush bru = new TextureBrush(_img, System.Drawing.Drawing2D.WrapMode.Tile))
            {
                bru.TranslateTransform(BG.X, BG.Y);
                e.Graphics.FillRectangle(bru, BG);
            }

            _img = ContextMenuRes.MenuBg_LB;

            BG.X = 0;
            BG.Y = pbounds.Bottom - 20;
            BG.Width = 20;
            BG.Height = 20;
            using (TextureBrush bru = new TextureBrush(_img, System.Drawing.Drawing2D.WrapMode.Tile))
            {
                bru.TranslateTransform(BG.X, BG.Y);
                e.Graphics.FillRectangle(bru, BG);
            }


            _img = ContextMenuRes.MenuBg_RT;

            BG.X = pbounds.Right - 20;
            BG.Y = 0;
            BG.Width = 20;
            BG.Height = 20;
            using (TextureBrush bru = new TextureBrush(_img, System.Drawing.Drawing2D.WrapMode.Tile))
            {
                bru.TranslateTransform(BG.X, BG.Y);
                e.Graphics.FillRectangle(bru, BG);
            }


            _img = ContextMenuRes.MenuBg_RB;

            BG.X = pbounds.Right - 20;
            BG.Y = pbounds.Bottom - 20;
            BG.Width = 20;
            BG.Height = 20;
            using (TextureBrush bru = new TextureBrush(_img, System.Drawing.Drawing2D.WrapMode.Tile))
            {
                bru.TranslateTransform(BG.X, BG.Y);
                e.Graphics.FillRectangle(bru, BG);
            }
        }

        private void ContextMenuSubForm_Activated(object sender, EventArgs e)
        {
            InitInternal();
        }

        private void ContextMenuSubForm_Load(object sender, EventArgs e)
        {
            InitInternal();
        }

        /// <summary>
        /// More Initialize operations
        /// </summary>
        private void InitInternal()
        {
            if (!_isInit)
            {
                // Items are added before _isInit is set and laid out after it, so DesideLayout
                // sees the complete control list.
                AddAllItems(_item._item.MenuItems);
                _isInit = true;
                DesideLayout();
            }
        }

        /// <summary>
        /// Add all items to current window
        /// </summary>
        /// <param name="e"></param>
        private void AddAllItems(Menu.MenuItemCollection e)
        {
            foreach (MenuItem item in e)
            {
                if (!item.Visible)
                    continue;

                // Hidden menu items were skipped above, so the sub-menu shows only visible
                // entries.
                ContextMenuSubItem subitem = new ContextMenuSubItem();
                subitem.Text = item.Text;
                subitem.Left = _HSpacing;
                subitem.Init(this, item);
                this.Controls.Add(subitem);
            }
        }

        /// <summary>
        /// Deside the layout of current form
        /// </summary>
        private void DesideLayout()
        {
            // Reading Handle creates the window handle if it does not exist yet, which lets this
            // run from Show before the form is displayed.
            Graphics g = Graphics.FromHwnd(this.Handle);

     
            this.Width = _minWidth;
            int top = 2;

            // The cast assumes every control on the form is a ContextMenuSubItem; any other
            // control would throw InvalidCastException here.
            foreach (ContextMenuSubItem subitem in this.Controls)
            {
                SizeF size = g.MeasureString(subitem.Text, subitem.Font);

                // Example: text measuring 150.4 pixels gives 151 + check glyph width + 3. If that
                // makes 160, then 160 + 6 = 166 is not below the current 120, so the form grows to
                // 166.
                subitem.Width = (int)Math.Ceiling(size.Width) + ContextMenuRes.Check_N.Width + _HSpacing;
                if (subitem.Width + ((_HSpacing * 2)) < this.Width)
                {
                    subitem.Width = this.Width - ((_HSpacing * 2));
                }
                else
                {
                    this.Width = subitem.Width + ((_HSpacing * 2));
                }

                // A "-" item is a separator and gets a fixed 10-pixel row instead of a measured
                // text height.
                if (subitem.Text == "-")
                {
                    subitem.Height = 10;
                }
                else
                {
                    subitem.Height = (int)Math.Ceiling(size.Height) + _VSpacing;
                }
    

                subitem.Top = top;
                top += subitem.Height;
            }

            // A later, wider item can grow the form after earlier items were sized, so every item
            // is stretched again to the final width.
            foreach (ContextMenuSubItem subitem in this.Controls)
            {
                subitem.Width = this.Width - ((_HSpacing * 2));
            }

            // Rows start at y = 2; for example, three 19-pixel rows end at top = 59, giving a form
            // height of 64.
            this.Height = top + _VSpacing;

            g.Dispose();
        }

        /// <summary>
        /// DeInitialize the current form
        /// </summary>
        private void ContextMenuSubForm_Deactivate(object sender, EventArgs e)
        {

			// While the mouse is still over the parent item, the sub-menu takes focus back and
			// stays open instead of closing.
			if (_item._isMouseEnter)
			{
                Activate();
                return;
			}
            // Clears the showing flags on both the parent item and the parent form before hiding,
            // so both know the sub-menu is closed.
            _item._isSubMenuShowing = false;
            _parent._isSubFormShowing = false;
            this.Hide();
            // The menu chain is closed only when the parent is not routing; in that case only this
            // sub-menu hides.
            if (!_parent._isRouting)
            {
                _parent.HideAll();
            }
        }
    }
}
