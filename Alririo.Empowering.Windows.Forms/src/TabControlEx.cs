using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Alririo.Empowering.Windows.Forms
{
    /// <summary>
    /// Owner-drawn tab strip whose colours are chosen once per process from Common.AppearanceChange
    /// and cached in static fields, so every instance shares them.
    /// </summary>
    public class TabControlEx : System.Windows.Forms.TabControl
    {
        private static System.Drawing.Color _tabControlBorder = Color.Empty;
        private static System.Drawing.Color _tabControlBackColor = Color.Empty;
        private static System.Drawing.Color _tabControlClient = Color.Empty;
        private static System.Drawing.Color _tabInnerBorder = Color.Empty;
        private static System.Drawing.Color _tabSelectedGrad1 = Color.Empty;
        private static System.Drawing.Color _tabSelectedGrad2 = Color.Empty;
        private static System.Drawing.Color _tabNormalGrad1 = Color.Empty;
        private static System.Drawing.Color _tabNormalGrad2 = Color.Empty;
        private static System.Drawing.Color _tabHoverGrad1 = Color.Empty;
        private static System.Drawing.Color _tabFocused = Color.Empty;
        private static System.Drawing.Color _tabFocusedLine = Color.Empty;
        private static System.Drawing.Color _tabText = Color.Empty;

        /// <summary>
        /// Lazy colour getter: Color.Empty marks "not yet resolved", so the model check runs on
        /// first use and never again, even if AppearanceChange changes later.
        /// </summary>
        private static System.Drawing.Color tabControlBorder
        {
            get
            {
                if (_tabControlBorder == Color.Empty)
                {
                    _tabControlBorder = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.FromArgb(87, 152, 83) : Color.FromArgb(136, 158, 178);                    
                }
                return _tabControlBorder;
            }
        }
        private static System.Drawing.Color tabControlBackColor
        {
            get
            {
                if (_tabControlBackColor == Color.Empty)
                {
                    _tabControlBackColor = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.FromArgb(242, 242, 242) : Color.FromArgb(199, 204, 200);                    
                }
                return _tabControlBackColor;
            }
        }
        private static System.Drawing.Color tabControlClient
        {
            get
            {
                if (_tabControlClient == Color.Empty)
                {
                    _tabControlClient = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.FromArgb(255, 255, 255) : Color.FromArgb(194, 207, 218);                    
                }
                return _tabControlClient;
            }
        }
        private static System.Drawing.Color tabControlInnerBorder = Color.White;
        private int hoverTab = -1;
        private int imageOffset = 6;
        private bool hoverTabChanged = false;
        private static System.Drawing.Color tabInnerBorder
        {
            get
            {
                if(_tabInnerBorder == Color.Empty)
                {
                    _tabInnerBorder = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.FromArgb(208, 234, 206) : Color.FromArgb(195, 207, 220);
                }
                return _tabInnerBorder;
            }
        }
        private static System.Drawing.Color tabSelectedGrad1
        {
            get
            {
                if (_tabSelectedGrad1 == Color.Empty)
                {
                    _tabSelectedGrad1 = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.FromArgb(215, 237, 188) : Color.FromArgb(196, 209, 219);
                }
                return _tabSelectedGrad1;
            }
        }
        /// <summary>
        /// Static initializer reads tabControlBorder at type initialization, so the border theme is
        /// fixed the first time this class is touched.
        /// </summary>
        private static System.Drawing.Color tabBorder = tabControlBorder;
        private static System.Drawing.Color tabSelectedGrad2
        {
            get
            {
                if (_tabSelectedGrad2 == Color.Empty)
                {
                    _tabSelectedGrad2 = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.FromArgb(248, 254, 240) : Color.White;
                }
                return _tabSelectedGrad2;
            }
        }
        private static System.Drawing.Color tabNormalGrad1
        {
            get
            {
                if (_tabNormalGrad1 == Color.Empty)
                {
                    _tabNormalGrad1 = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.FromArgb(165, 202, 163) : Color.FromArgb(165, 183, 198);
                }
                return _tabNormalGrad1;
            }
        }
        private static System.Drawing.Color tabNormalGrad2
        {
            get
            {
                if (_tabNormalGrad2 == Color.Empty)
                {
                    _tabNormalGrad2 = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.FromArgb(200, 224, 195) : Color.FromArgb(190, 201, 210);
                }
                return _tabNormalGrad2;
            }
        }
        private static System.Drawing.Color tabHoverGrad1
        {
            get
            {
                if (_tabHoverGrad1 == Color.Empty)
                {
                    _tabHoverGrad1 = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.FromArgb(214, 236, 188) : Color.FromArgb(195, 208, 219);
                }
                return _tabHoverGrad1;
            }
        }

        /// <summary>
        /// Hover gradient fades from the theme colour to plain white on both themes.
        /// </summary>
        private static System.Drawing.Color tabHoverGrad2 = Color.White;
        private static System.Drawing.Color tabFocused
        {
            get
            {
                if (_tabFocused == Color.Empty)
                {
                    _tabFocused = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.FromArgb(242, 242, 242) : Color.FromArgb(194, 207, 218);
                }
                return _tabFocused;
            }
        }
        private static System.Drawing.Color tabFocusedLine
        {
            get
            {
                if (_tabFocusedLine == Color.Empty)
                {
                    _tabFocusedLine = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.FromArgb(148, 232, 57) : Color.FromArgb(159, 211, 147);
                }
                return _tabFocusedLine;
            }
        }
        private static System.Drawing.Color tabText
        {
            get
            {
                if (_tabText == Color.Empty)
                {
                    _tabText = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.Black : Color.FromArgb(3, 62, 104);
                }
                return _tabText;
            }
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Layout relies on fixed-size owner-drawn tabs; the height of 23 is what every row
        /// computation below divides by.
        /// </summary>
        public TabControlEx()
        {
            InitializeComponent();
            // Width 0 with FillToRight lets the control stretch tabs across the row instead of
            // using a fixed width.
            ItemSize = new System.Drawing.Size(0, 23);
            DrawMode = TabDrawMode.OwnerDrawFixed;
            Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
            // UserPaint plus AllPaintingInWmPaint hands all drawing to OnPaint, and DoubleBuffer
            // avoids flicker on hover repaints.
            this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint
                 | System.Windows.Forms.ControlStyles.ResizeRedraw
                 | System.Windows.Forms.ControlStyles.AllPaintingInWmPaint
                 | System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            this.ControlAdded += new System.Windows.Forms.ControlEventHandler(TabControlEx_ControlAdded);
            SizeMode = System.Windows.Forms.TabSizeMode.FillToRight;
            // Multiline lets tabs wrap to several rows, which the row offsets in the paint code
            // account for.
            this.Multiline = true;
        }

        /// <summary>
        /// Pages added at design time or run time get the focused-tab colour so the page body
        /// blends with the selected tab.
        /// </summary>
        private void TabControlEx_ControlAdded(object sender, ControlEventArgs e)
        {
            System.Windows.Forms.TabPage addedPage = e.Control as System.Windows.Forms.TabPage;
            if (addedPage != null)
            {
                addedPage.BackColor = tabFocused;
                // Without this, visual styles would override the BackColor just assigned.
                addedPage.UseVisualStyleBackColor = false;
            }
        }

        /// <summary>
        /// Hides the inherited property only to return the same collection.
        /// </summary>
        public System.Windows.Forms.TabControl.TabPageCollection TabPages
        {
            get
            {
                return base.TabPages;
            }
        }
        #region Mouse Exists State
        /// <summary>
        /// Repaints only when the hovered tab actually changes, keeping mouse movement cheap.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            checkHover(e);
            if (hoverTabChanged)
            {
                Invalidate();
            }
            base.OnMouseMove(e);
        }
        /// <summary>
        /// Clears hover so the last highlighted tab returns to its normal gradient.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            hoverTab = -1;
            Invalidate();
            base.OnMouseLeave(e);
        }
        /// <summary>
        /// Finds the tab under the cursor, skipping the selected tab so it never gets the hover
        /// look; -1 when none matches.
        /// </summary>
        private void checkHover(MouseEventArgs e)
        {
            int newHoverTab;
            for (newHoverTab = 0; newHoverTab < TabCount; newHoverTab++)
            {
                if (newHoverTab == SelectedIndex)
                {
                    continue;
                }
                Rectangle tabRect = this.GetTabRect(newHoverTab);
                if (tabRect.Contains(e.X, e.Y))
                {
                    break;
                }
            }
            // Loop ran to the end without a hit, so nothing is hovered.
            if (newHoverTab == TabCount)
            {
                newHoverTab = -1;
            }
            if (hoverTab != newHoverTab)
            {
                hoverTab = newHoverTab;
                hoverTabChanged = true;
            }
        }
        #endregion
        #region Paint
        /// <summary>
        /// The control frame is drawn first because it fills the whole client area; tabs painted
        /// afterwards sit on top.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pe)
        {
            paintTabControlBorder(pe);
            PaintAllTheTabs(pe);
        }
        private void PaintAllTheTabs(PaintEventArgs e)
        {
            if (TabCount > 0)
            {
                for (int index = 0; index < TabCount; index++)
                {
                    PaintTab(e, index);
                }
            }
        }

        private void PaintTab(PaintEventArgs e, int index)
        {
            PaintTabBackground(e.Graphics, index);
            PaintTabBorder(e.Graphics, index);
            PaintTabText(e.Graphics, index);
        }
        /// <summary>
        /// Icon plus text are centred together as one block inside the tab rectangle.
        /// </summary>
        private void PaintTabText(Graphics g, int index)
        {
            TextFormatFlags flags = TextFormatFlags.ExpandTabs | TextFormatFlags.HorizontalCenter | TextFormatFlags.SingleLine | TextFormatFlags.VerticalCenter;
            Rectangle tabTextArea = (Rectangle)GetTabRect(index);
            string tabName = TabPages[index].Text;
            System.Windows.Forms.TabPage tabPage = TabPages[index];
            // Draws an icon only when an ImageList exists and the page has an index or a key;
            // ImageIndex takes precedence over ImageKey.
            if ((ImageList != null) && !((tabPage.ImageIndex == -1) && string.IsNullOrEmpty(tabPage.ImageKey)))
            {
                Image icon;
                if (tabPage.ImageIndex != -1)
                {
                    icon = ImageList.Images[tabPage.ImageIndex];
                }
                else
                {
                    icon = ImageList.Images[tabPage.ImageKey];
                }
                if (icon != null)
                {
                    Size nameWidth = TextRenderer.MeasureText(tabName, this.Font, new System.Drawing.Size(0, 0), flags);
                    int iconWidth = icon.Width + this.imageOffset;
                    // Example: tab width 100, icon 16 plus offset 6 gives 22, text 50 wide, so the
                    // icon starts at X + (100 - 22 - 50) / 2 = X + 14; the trailing +2 nudges it
                    // down.
                    g.DrawImage(icon, tabTextArea.X + (tabTextArea.Width - iconWidth - nameWidth.Width) / 2, tabTextArea.Y + (tabTextArea.Height - icon.Height) / 2 + 2);
                    // Shifts the text area right by the icon width so centred text lands just
                    // after the icon.
                    tabTextArea = new System.Drawing.Rectangle(tabTextArea.X + iconWidth, tabTextArea.Y, tabTextArea.Width - iconWidth, tabTextArea.Height);
                }
            }
            TextRenderer.DrawText(g, tabName, this.Font, tabTextArea, tabText, flags);
        }
        /// <summary>
        /// Fills the tab face with a mirrored gradient, rounds corners and draws the focus line
        /// under the selected tab.
        /// </summary>
        private void PaintTabBackground(System.Drawing.Graphics g, int index)
        {
            System.Drawing.Rectangle tabRect = GetTabRect(index);
            // With no selection the first tab is used as the reference so row math still has a
            // rectangle.
            System.Drawing.Rectangle selectedTab = GetTabRect(SelectedIndex < 0 ? 0 : SelectedIndex);
            int left = tabRect.X + 2;
            int top = tabRect.Y + 2;
            int width = tabRect.Width - 3;
            int height = tabRect.Height - 2;
            // Rows between this tab and the selected tab's row; e.g. selected at Y 48, this tab at
            // Y 2, height 23 gives row 2.
            int row = (selectedTab.Y - tabRect.Y) / tabRect.Height;
            int offsetFromTop = tabRect.Y - this.ClientRectangle.Location.Y;
            int DistanceToLeft = tabRect.X - this.ClientRectangle.Location.X;
            int DistanceToRight = this.ClientRectangle.Location.X + this.ClientRectangle.Width - tabRect.X - tabRect.Width;
            int reservedGap = 5;
            int gapWithTab = 2;
            // Tabs touching a side edge (under 5 px away) are narrowed by 2 px per row, giving a
            // stepped look for rows further from the selection.
            if (DistanceToLeft < reservedGap || DistanceToRight < reservedGap)
            {
                width -= row * gapWithTab;
            }
            if (DistanceToLeft < reservedGap)
            {
                left += row * gapWithTab;
            }

            System.Drawing.Rectangle backgroundRect = new System.Drawing.Rectangle(left, top, width, height);
            System.Drawing.Rectangle backgroundRectLeft;
            // The brush is built on the left half only; a zero-width rectangle would make
            // LinearGradientBrush throw, hence the minimum of 1.
            if (backgroundRect.Width > 1)
            {
                backgroundRectLeft = new System.Drawing.Rectangle(backgroundRect.X, backgroundRect.Y, backgroundRect.Width / 2, backgroundRect.Height);
            }
            else
            {
                backgroundRectLeft = new System.Drawing.Rectangle(backgroundRect.X, backgroundRect.Y, 1, backgroundRect.Height);
            }

            System.Drawing.Brush backgndBrush;
            if (index == SelectedIndex)
            {
                backgndBrush = new System.Drawing.Drawing2D.LinearGradientBrush(backgroundRectLeft, tabSelectedGrad1, tabSelectedGrad2,
                    System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
                ((System.Drawing.Drawing2D.LinearGradientBrush)backgndBrush).WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipX;
            }
            else
            {
                if (index != hoverTab)
                {
                    backgndBrush = new System.Drawing.Drawing2D.LinearGradientBrush(backgroundRectLeft, tabNormalGrad1, tabNormalGrad2,
                        System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
                    ((System.Drawing.Drawing2D.LinearGradientBrush)backgndBrush).WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipX;
                }
                else
                {
                    backgndBrush = new System.Drawing.Drawing2D.LinearGradientBrush(backgroundRectLeft, tabHoverGrad1, tabHoverGrad2,
                        System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
                    ((System.Drawing.Drawing2D.LinearGradientBrush)backgndBrush).WrapMode = System.Drawing.Drawing2D.WrapMode.TileFlipX;
                    // The hover flag is cleared only once the hovered tab has been painted, so the
                    // next move starts fresh.
                    hoverTabChanged = false;
                }
            }
            g.FillRectangle(backgndBrush, backgroundRect);

            // Corner pixels are softened only when the tab is away from the left and top edges by
            // more than the stepped gap.
            if (DistanceToLeft > reservedGap + row * gapWithTab && offsetFromTop > reservedGap + row * gapWithTab)
            {
                Pen cpen = new Pen(tabNormalGrad1);
                try
                {
                    //paint top-left corner
                    int Xstart = tabRect.X;
                    int Ystart = tabRect.Y;
                    g.DrawLine(cpen, Xstart, Ystart, Xstart + 1, Ystart);
                    g.DrawLine(cpen, Xstart, Ystart, Xstart, Ystart + 1);
                }
                finally
                {
                    if (cpen != null) ((System.IDisposable)cpen).Dispose();
                }
            }
            if (DistanceToRight > reservedGap + row * gapWithTab && offsetFromTop > reservedGap + row * gapWithTab)
            {
                Pen cpen = new Pen(tabNormalGrad1);
                try
                {
                    //paint top-right corner
                    int Xstart = tabRect.X + tabRect.Width;
                    int Ystart = tabRect.Y;
                    g.DrawLine(cpen, Xstart, Ystart, Xstart - 1, Ystart);
                    g.DrawLine(cpen, Xstart, Ystart, Xstart, Ystart + 1);
                }
                finally
                {
                    if (cpen != null) ((System.IDisposable)cpen).Dispose();
                }
            }
            //paint bottom line
            if (index == SelectedIndex)
            {
                int linesize = 3;
                int lineYstart = selectedTab.Y + linesize;
                int gap = 2;
                int lineXstart = selectedTab.X + gap;
                int lineSize = selectedTab.Width - 3;
                if (DistanceToRight < reservedGap)
                {
                    lineSize += DistanceToRight - 1;
                }
                else if (DistanceToLeft < reservedGap)
                {
                    lineSize += DistanceToLeft;
                    lineXstart -= DistanceToLeft;
                }
                Pen cpen = new Pen(tabFocusedLine, 2);
                try
                {
                    g.DrawLine(cpen, lineXstart, lineYstart, lineXstart + lineSize, lineYstart);
                }
                finally
                {
                    if (cpen != null) ((System.IDisposable)cpen).Dispose();
                }
            }
            // Every branch above assigns a new brush, so it is always disposed here.
            backgndBrush.Dispose();
        }
        /// <summary>
        /// Only non-selected tabs get an outline; the selected tab merges into the control frame
        /// drawn by genTabControlBorder.
        /// </summary>
        private void PaintTabBorder(Graphics g, int index)
        {
            Rectangle selectedTab = GetTabRect(SelectedIndex < 0 ? 0 : SelectedIndex);
            if (index != SelectedIndex)
            {
                Rectangle tabRect = GetTabRect(index);
                GraphicsPath normalTabPath = genTabPath(tabRect, selectedTab, 0);
                GraphicsPath innerTabPath = genTabPath(tabRect, selectedTab, 1);
                Pen cpen = new Pen(tabBorder);
                try
                {
                    g.DrawPath(cpen, normalTabPath);
                }
                finally
                {
                    if (cpen != null) ((System.IDisposable)cpen).Dispose();
                }

                cpen = new Pen(tabInnerBorder);
                try
                {
                    g.DrawPath(cpen, innerTabPath);
                }
                finally
                {
                    if (cpen != null) ((System.IDisposable)cpen).Dispose();
                }
            }
        }
        /// <summary>
        /// Builds an open outline with cut corners: left side up, diagonal, top, diagonal, right
        /// side down. shrink 1 gives the inner line one pixel inside shrink 0.
        /// </summary>
        private GraphicsPath genTabPath(Rectangle tabRect, Rectangle selectedTab, int shrink)
        {
            GraphicsPath normalTabPath = new GraphicsPath();
            normalTabPath.Reset();
            int row = (selectedTab.Y - tabRect.Y) / tabRect.Height;
            int DistanceToLeft = tabRect.X - this.ClientRectangle.Location.X;
            int DistanceToRight = this.ClientRectangle.Location.X + this.ClientRectangle.Width - tabRect.X - tabRect.Width;
            int reservedGap = 5;
            int diagLen = 2 - shrink;
            // Example: height 23, shrink 0 gives diagonal 2 and left side 20; shrink 1 gives
            // diagonal 1 and side 20 as well, starting 1 px further right.
            int leftLenToDiag = tabRect.Height - diagLen - 1 - shrink;
            int topLen = tabRect.Width - 2 * diagLen - 2 * shrink;
            // Same per-row narrowing as PaintTabBackground so outline and fill stay aligned.
            if (DistanceToLeft < reservedGap || DistanceToRight < reservedGap)
            {
                topLen -= row * 2;
            }

            int Xstart = tabRect.X + shrink;
            int Ystart = tabRect.Y + tabRect.Height - 1;
            if (DistanceToLeft < reservedGap)
            {
                Xstart += row * 2;
            }

            normalTabPath.AddLine(Xstart, Ystart, Xstart, Ystart - leftLenToDiag);
            Ystart -= leftLenToDiag;
            normalTabPath.AddLine(Xstart, Ystart, Xstart + diagLen, Ystart - diagLen);
            Xstart += diagLen;
            Ystart -= diagLen;
            normalTabPath.AddLine(Xstart, Ystart, Xstart + topLen, Ystart);
            Xstart += topLen;
            normalTabPath.AddLine(Xstart, Ystart, Xstart + diagLen, Ystart + diagLen);
            Xstart += diagLen;
            Ystart += diagLen;
            normalTabPath.AddLine(Xstart, Ystart, Xstart, Ystart + leftLenToDiag);
            return normalTabPath;
        }

        /// <summary>
        /// Order matters: background fill, outer border, client fill, then inner border, each drawn
        /// over the previous.
        /// </summary>
        private void paintTabControlBorder(PaintEventArgs pe)
        {
            GraphicsPath CTRBorder = genTabControlBorder(0);
            GraphicsPath innerCTRBorder = genTabControlBorder(1);
            Brush cbrush = new SolidBrush(tabControlBackColor);
            try
            {
                pe.Graphics.FillRectangle(cbrush, this.ClientRectangle);
            }
            finally
            {
                if (cbrush != null) ((System.IDisposable)cbrush).Dispose();
            }
            Pen cpen = new Pen(tabControlBorder);
            try
            {
                pe.Graphics.DrawPath(cpen, CTRBorder);
            }
            finally
            {
                if (cpen != null) ((System.IDisposable)cpen).Dispose();
            }
            cbrush = new SolidBrush(tabControlClient);
            try
            {
                pe.Graphics.FillPath(cbrush, innerCTRBorder);
            }
            finally
            {
                if (cbrush != null) ((System.IDisposable)cbrush).Dispose();
            }
            cpen = new Pen(tabControlInnerBorder);
            try
            {
                pe.Graphics.DrawPath(cpen, innerCTRBorder);
            }
            finally
            {
                if (cpen != null) ((System.IDisposable)cpen).Dispose();
            }
            innerCTRBorder.Dispose();
            CTRBorder.Dispose();
        }

        /// <summary>
        /// Builds the control outline that climbs around the selected tab so it appears joined to
        /// the page; traced anticlockwise from the bottom-left.
        /// </summary>
        private GraphicsPath genTabControlBorder(int shrink)
        {
            int i = SelectedIndex < 0 ? 0 : SelectedIndex;
            Rectangle selectedTab = TabCount > 0 ? GetTabRect(i) : Rectangle.Empty;
            Rectangle ClientRect = this.ClientRectangle;
            int reservedGap = 5;
            int gapWithTop = 2; // the gap between selected tab and Client Rectangle
            int offsetWithBottom = 1;
            int offsetWithRight = 1;
            int heightOfTop = selectedTab.Height - gapWithTop + shrink;
            int widthOfTop = selectedTab.Width - gapWithTop * 2;
            GraphicsPath CTRShrink = new GraphicsPath();
            CTRShrink.Reset();
            int Xstart = this.ClientRectangle.Location.X + shrink;
            int Ystart = selectedTab.Y + selectedTab.Height + shrink;
            int CTRWidth = ClientRect.Width;
            CTRWidth -= offsetWithRight + 2 * shrink;
            int CTRHeight = ClientRect.Height;
            // Height runs from below the selected tab to the bottom, leaving 1 px so the bottom
            // edge stays visible.
            CTRHeight -= offsetWithBottom + selectedTab.Y + selectedTab.Height + 2 * shrink;
            int DistanceToLeft = selectedTab.X - ClientRect.Location.X;
            int DistanceToRight = ClientRect.Location.X + CTRWidth - selectedTab.Width - selectedTab.X + 2 * shrink;


            CTRShrink.AddLine(Xstart, Ystart, Xstart, Ystart + CTRHeight);
            Ystart += CTRHeight;
            CTRShrink.AddLine(Xstart, Ystart, Xstart + CTRWidth, Ystart);
            Xstart += CTRWidth;
            CTRShrink.AddLine(Xstart, Ystart, Xstart, Ystart - CTRHeight);
            Ystart -= CTRHeight;
            // Draws the top edge right of the selected tab only when there is room; otherwise the
            // tab is flush with the right side.
            if (DistanceToRight > reservedGap)
            {
                CTRShrink.AddLine(Xstart, Ystart, Xstart - DistanceToRight, Ystart);
                Xstart -= DistanceToRight;
            }

            // The inner path uses a diagonal one pixel shorter to stay inside the outer one.
            gapWithTop -= shrink;
            CTRShrink.AddLine(Xstart, Ystart, Xstart, Ystart - heightOfTop);
            Ystart -= heightOfTop;
            CTRShrink.AddLine(Xstart, Ystart, Xstart - gapWithTop, Ystart - gapWithTop);
            Xstart -= gapWithTop;
            Ystart -= gapWithTop;
            if (DistanceToRight < reservedGap)
            {
                CTRShrink.AddLine(Xstart, Ystart, Xstart - DistanceToRight, Ystart);
                Xstart -= DistanceToRight;
            }
            if (DistanceToLeft < reservedGap)
            {
                CTRShrink.AddLine(Xstart, Ystart, Xstart - DistanceToLeft, Ystart);
                Xstart -= DistanceToLeft;
            }
            CTRShrink.AddLine(Xstart, Ystart, Xstart - widthOfTop, Ystart);
            Xstart -= widthOfTop;
            CTRShrink.AddLine(Xstart, Ystart, Xstart - gapWithTop, Ystart + gapWithTop);
            Xstart -= gapWithTop;
            Ystart += gapWithTop;
            CTRShrink.AddLine(Xstart, Ystart, Xstart, Ystart + heightOfTop);
            Ystart += heightOfTop;
            // The top edge left of the selected tab is drawn only when the tab is not flush with
            // the left side.
            if (DistanceToLeft > reservedGap)
            {
                CTRShrink.AddLine(Xstart, Ystart, Xstart - DistanceToLeft, Ystart);
            }
            return CTRShrink;
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // TabControlEx
            // 
            this.HotTrack = true;
            this.ResumeLayout(false);
        }
    }
}
