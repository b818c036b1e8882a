/*
 * Gives a WinForms context menu a skinned look: a nested renderer paints a background colour, a
 * border built from eight images, a caption bar with a title image, hover highlighting, coloured
 * item text, right-aligned submenu arrows and an image separator line. Images and colours are
 * chosen by Common.AppearanceChange, with one set for Aspire and another for every other value.
 * They are loaded lazily into static fields on first use and shared by all instances. The menu's
 * constructor installs the renderer, derives a minimum width from the caption images and adds a
 * transparent placeholder item. The renderer wires event handlers onto each menu item as it is
 * initialized, and it paints submenu drop-downs only while they are open. Drawing steps share the
 * mutable backgroundRect and rect fields, so the order of assignments between draws matters.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Alririo.Empowering.DrawingTools;

namespace Alririo.Empowering.Windows.Forms
{
    /// <summary>
    /// Context menu whose painting is done by the nested renderer; it reserves space at the top
    /// with a placeholder item and enforces a minimum width based on the two caption end images.
    /// </summary>
    public class ContextMenuStrip : System.Windows.Forms.ContextMenuStrip
    {
        /// <summary>
        /// Size in pixels at which each caption end image is drawn; the renderer uses twice
        /// captionWidth, 254, as the strip's minimum width and captionHeight as the caption bar
        /// height.
        /// </summary>
        private static int captionWidth = 127;
        private static int captionHeight = 22;
        /// <summary>
        /// Size at which the default title image is drawn; the height also applies to a
        /// user-defined title.
        /// </summary>
        private static int captiontitleWidth = 123;
        private static int captiontitleHeight = 15;
        /// <summary>
        /// Shared by all instances: each constructor sets it to that menu's MinimumSize width, so
        /// it holds the value from the most recently constructed menu and stays 0 until the first
        /// one is built.
        /// </summary>
        private static int minimumItemWidth = 0;
        /// <summary>
        /// Lazy caches filled by the static properties below from the appearance in effect on first
        /// access; once set, nothing in this class rebuilds them, so a later appearance change does
        /// not alter them.
        /// </summary>
        private static Bitmap separatorline = null;
        private static Bitmap[] borderImages = null;
        private static Bitmap captionTitle = null;
        private static Bitmap[] captionImages = null;
        /// <summary>
        /// Tiled middle of the caption bar. It is only assigned inside the CaptionImages getter and
        /// only for Aspire, so it stays null until CaptionImages has been read once, and it stays
        /// null for every other appearance.
        /// </summary>
        private static Bitmap captionM = null;
        
        /// <summary>
        /// Indices into the border image array: the left and right edges each have top, middle and
        /// bottom pieces, and the top and bottom edges have middle pieces; Count sizes the array at
        /// 8.
        /// </summary>
        private enum BorderSections
        {
            LT = 0,
            LM = 1,
            LB = 2,
            RT = 3,
            RM = 4,
            RB = 5,
            TM = 6,
            BM = 7,
            Count = 8
        }

        /// <summary>
        /// Indices into the caption image array. The values start at 1, so Count of 3 gives an
        /// array whose slot 0 is never filled.
        /// </summary>
        private enum CaptionSections
        {
            Left = 1,
            Rigth = 2,
            Count = 3
        };
        /// <summary>
        /// Transparent 0 by 30 label host that the constructor adds as the menu's first item,
        /// pushing every item added later down by its 30-pixel height, clear of the 22-pixel
        /// caption bar.
        /// </summary>
        private ToolStripControlHost placeHolder;
        private Label placeHolderLabel = new Label();
        /// <summary>
        /// When false, the background draws the CaptionTitle image at 123 by 15; when true, it
        /// draws a fixed resource bitmap at that bitmap's own width. The renderer reads it on every
        /// background paint.
        /// </summary>
        private bool userDefinedTitle=false;
        public bool UserDefinedTitle
        {
           get
           {
               return userDefinedTitle;
           }

           set
           {
               userDefinedTitle = value;
           }
        }

        /// <summary>
        /// Read-only view of the shared minimum width; see minimumItemWidth for when it changes.
        /// </summary>
        static public int MinimumItemWidth
        {
            get
            {
                return minimumItemWidth;
            }
        }
        /// <summary>
        /// Renderer installed by the menu's constructor. It holds the owning menu so background
        /// painting can check its title setting, and it reuses one backgroundRect field for every
        /// image it places.
        /// </summary>
        internal class AlririoContextMenuStripRenderer : ToolStripRenderer
        {
            /// <summary>
            /// Static, so the colour computed by the first renderer to paint is kept for all
            /// renderers. Color.Empty marks it as not yet computed, and neither computed colour
            /// equals Color.Empty.
            /// </summary>
            private static Color _backgroundColor = Color.Empty;
            private static Color backgroundColor
            {
                get
                {
                    if (_backgroundColor == Color.Empty)
                    {
                       _backgroundColor = (Common.AppearanceChange == Common.ModelEnum.Aspire) ? Color.FromArgb(234, 234, 234) :Color.FromArgb(194, 207, 218);
                    }
                    return _backgroundColor;
                }
            }

            private ToolStrip toolStrip = null;
            /// <summary>
            /// Scratch rectangle reused by every drawing step. Each step overwrites only the fields
            /// it changes, so values left by an earlier step carry into the next one.
            /// </summary>
            private Rectangle backgroundRect=new Rectangle();
            /// <summary>
            /// Left offset in pixels of the caption title image.
            /// </summary>
            private readonly int vSpacing = 5;
            private Color disabledTextColor = Color.FromArgb(170, 170, 170);
            /// <summary>
            /// Per-renderer lazy colour, computed from the appearance on first read in the same way
            /// as backgroundColor.
            /// </summary>
            private Color _enabledTextColor = Color.Empty;           
            private Color enabledTextColor
            {
                get
                {
                    if (_enabledTextColor == Color.Empty)
                    {
                        _enabledTextColor = (Common.AppearanceChange == Common.ModelEnum.Aspire) ? Color.Black : Color.FromArgb(3, 62, 104);
                    }
                    return _enabledTextColor;
                }

            }
            private Color _hoveredItemBGColor = Color.Empty;
            private Color hoveredItemBGColor
            {
                get
                {
                    if (_hoveredItemBGColor == Color.Empty)
                    {
                        _hoveredItemBGColor = (Common.AppearanceChange == Common.ModelEnum.Aspire) ? Color.FromArgb(164, 218, 121) : Color.FromArgb(78, 193, 251);
                    }
                    return _hoveredItemBGColor;
                }
            }

            private Label placeHolderLabel = new Label();
            private ToolStripControlHost placeHolder = null;
            private ContextMenuStrip contextMenuStrip = null;

            /// <summary>
            /// Keeps the owning menu for reading userDefinedTitle. The label built here takes the
            /// shared minimumItemWidth as it is at this moment, and the menu's constructor only
            /// updates that value after creating the renderer.
            /// </summary>
            public AlririoContextMenuStripRenderer(ContextMenuStrip ctxmenustrip)
            {
                placeHolderLabel.Size = new Size(global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.minimumItemWidth, 30);
                placeHolderLabel.BackColor = Color.Transparent;
                placeHolder = new ToolStripControlHost(placeHolderLabel, "Place Holder");
                placeHolder.BackColor = Color.Transparent;
                placeHolder.Size = new Size(global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.minimumItemWidth, 30);

                contextMenuStrip = ctxmenustrip;
            }

            /// <summary>
            /// Runs when the renderer is attached to a strip. SuspendLayout and ResumeLayout
            /// bracket the font and minimum size changes so the strip lays out once after both
            /// rather than after each.
            /// </summary>
            protected override void Initialize(ToolStrip toolStripP)
            {
                toolStrip = toolStripP;
                toolStrip.SuspendLayout();

                base.Initialize(toolStrip);

                // 12-pixel Arial is used for all items; the minimum width of 2 × 127 = 254 leaves
                // room for both caption end images side by side.
                toolStrip.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
                toolStrip.MinimumSize = new Size(global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.captionWidth * 2, 0);

                toolStrip.ResumeLayout();
            }

            /// <summary>
            /// Called for items of a strip using this renderer. Only ToolStripMenuItem instances
            /// are wired; other items, such as separators, are left as they are.
            /// </summary>
            protected override void InitializeItem(ToolStripItem item)
            {
                ToolStripMenuItem menuitem = item as ToolStripMenuItem;
                
                if (menuitem != null)
                {
                    menuitem.AutoSize = true;
                    // The hover handlers set BackColor, which OnRenderMenuItemBackground later
                    // paints for the selected item.
                    menuitem.MouseEnter += new EventHandler(MenuItem_MouseEnter);
                    menuitem.MouseLeave += new EventHandler(MenuItem_MouseLeave);
                    menuitem.EnabledChanged += new EventHandler(MenuItem_EnabledChanged);
                    // The drop-down's paint handler is attached on each opening and removed on
                    // closing, so it is not stacked across openings.
                    menuitem.DropDown.Opening += new CancelEventHandler(DropDown_Opening);
                    menuitem.DropDown.Closing += new ToolStripDropDownClosingEventHandler(DropDown_Closing);
                    // Turns off the shadow to match the top-level menu, whose constructor does the
                    // same.
                    menuitem.DropDown.DropShadowEnabled = false;
                    // Only submenu items present at this moment get hover handlers here; this loop
                    // does not reach items added to the drop-down later.
                    if (menuitem.HasDropDownItems)
                    {
                        foreach (ToolStripItem submenuitem in menuitem.DropDownItems)
                        {
                            submenuitem.MouseEnter += new EventHandler(MenuItem_MouseEnter);
                            submenuitem.MouseLeave += new EventHandler(MenuItem_MouseLeave);
                        }
                    }
                }
            }

            /// <summary>
            /// Copies the item's Enabled state onto its drop-down, but only when the item has
            /// submenu items; an item without them is ignored.
            /// </summary>
            private void MenuItem_EnabledChanged(object sender, EventArgs e)
            {
                ToolStripMenuItem menuitem = sender as ToolStripMenuItem;

                if (menuitem != null && menuitem.HasDropDownItems)
                {
                    if (!menuitem.Enabled)
                    {
                        menuitem.DropDown.Enabled = false;
                    }
                    else 
                    {
                        menuitem.DropDown.Enabled = true;
                    }
                }
            }

            /// <summary>
            /// Restores the normal background colour and invalidates, so the item repaints without
            /// the highlight.
            /// </summary>
            private void MenuItem_MouseLeave(object sender, EventArgs e)
            {
                ToolStripMenuItem menuitem = sender as ToolStripMenuItem;

                if (menuitem != null)
                {
                    menuitem.BackColor = backgroundColor;
                    menuitem.Invalidate();
                }
            }

            /// <summary>
            /// Sets the highlight colour. Invalidate forces a repaint, so
            /// OnRenderMenuItemBackground fills the content area with it.
            /// </summary>
            private void MenuItem_MouseEnter(object sender, EventArgs e)
            {
                ToolStripMenuItem menuitem = sender as ToolStripMenuItem;

                if (menuitem != null)
                {
                    menuitem.BackColor = hoveredItemBGColor;
                    menuitem.Invalidate();
                }
            }

            /// <summary>
            /// Removing with a new delegate works because delegates compare equal when target and
            /// method match, so this undoes the subscription made in DropDown_Opening.
            /// </summary>
            private void DropDown_Closing(object sender, ToolStripDropDownClosingEventArgs e)
            {
                ToolStripDropDownMenu dropDownMenu = sender as ToolStripDropDownMenu;

                if (dropDownMenu != null)
                {
                    dropDownMenu.Paint -= new PaintEventHandler(DropDownMenu_Paint);
                }
            }

            private void DropDown_Opening(object sender, CancelEventArgs e)
            {
                ToolStripDropDownMenu dropDownMenu = sender as ToolStripDropDownMenu;

                if (dropDownMenu != null)
                {
                    dropDownMenu.Paint += new PaintEventHandler(DropDownMenu_Paint);
                }
            }

            /// <summary>
            /// Paints an open drop-down. It fills the invalidated clip area with the background
            /// colour, then draws the border around the whole client area. Both steps write the
            /// shared rect field.
            /// </summary>
            private void DropDownMenu_Paint(object sender, PaintEventArgs e)
            {
                using (Brush solidBrush = new SolidBrush(backgroundColor))
                {
                    try
                    {
                        // For Aspire the fill is one pixel larger each way, e.g. a clip of
                        // 0,0,150,80 becomes 0,0,151,81. GDI+ errors from the fill are swallowed,
                        // so the border is still drawn.
                        rect = (Common.AppearanceChange == Common.ModelEnum.Aspire) ? new Rectangle(e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width + 1, e.ClipRectangle.Height + 1) : e.ClipRectangle;
                        e.Graphics.FillRectangle(solidBrush, rect);
                    }
                    catch (System.Runtime.InteropServices.ExternalException)
                    {
                    }
                }

                ToolStripDropDownMenu menu = sender as ToolStripDropDownMenu;
                if (menu != null)
                {
                    // For Aspire the border rectangle is two pixels larger than the client area.
                    // If sender is not a drop-down menu, rect keeps the clip rectangle set above.
                    rect = (Common.AppearanceChange == Common.ModelEnum.Aspire) ? new Rectangle(menu.ClientRectangle.X, menu.ClientRectangle.Y, menu.ClientRectangle.Width + 2, menu.ClientRectangle.Height + 2) : menu.ClientRectangle;
                }               
                DrawBorder(e.Graphics, rect);
            }


            /// <summary>
            /// Last rectangle filled by a paint step. DropDownMenu_Paint and
            /// OnRenderToolStripBackground both write it and pass it on to DrawBorder.
            /// </summary>
            private Rectangle rect = Rectangle.Empty;

            /// <summary>
            /// Paints the top-level menu in layers: background fill, the eight-part border, the
            /// caption ends, for Aspire a tiled caption middle, and finally the title image. Later
            /// layers cover earlier ones.
            /// </summary>
            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {                
                using (Brush solidBrush = new SolidBrush(backgroundColor))
                {
                    try
                    {
                        // As with drop-downs, Aspire widens the fill, here by two pixels each way.
                        rect = (Common.AppearanceChange == Common.ModelEnum.Aspire) ? new Rectangle(e.AffectedBounds.X, e.AffectedBounds.Y, e.AffectedBounds.Width + 2, e.AffectedBounds.Height + 2) : e.AffectedBounds;
                        e.Graphics.FillRectangle(solidBrush, rect);
                    }
                    catch (System.Runtime.InteropServices.ExternalException)
                    {

                    }
                }
                
                DrawBorder(e.Graphics, rect);

               //Draw the start part of menu caption
                backgroundRect.X = 0;
                backgroundRect.Y = 0;
                backgroundRect.Width = global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.captionWidth;
                backgroundRect.Height = global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.captionHeight;               
                // Reading CaptionImages here also sets captionM for Aspire, which the middle
                // section below needs. The index is 1 because slot 0 of the array is unused.
                e.Graphics.DrawImage(global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.CaptionImages[(int)CaptionSections.Left], backgroundRect);


                //Draw the end part of menu title
                backgroundRect.X = (Common.AppearanceChange == Common.ModelEnum.Aspire) ? e.AffectedBounds.Right - global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.captionWidth : backgroundRect.X + backgroundRect.Width;
                e.Graphics.DrawImage(global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.CaptionImages[(int)CaptionSections.Rigth], backgroundRect);
                // Draw the Part of the menu caption
                if (Common.AppearanceChange == Common.ModelEnum.Aspire && (backgroundRect.X - global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.captionWidth>0))
                {
                    backgroundRect.X = global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.captionWidth;
                    backgroundRect.Y = 0;
                    backgroundRect.Width = e.AffectedBounds.Width - global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.captionWidth * 2;
                    backgroundRect.Height = global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.captionHeight;
                    drawBorderPart(e.Graphics, global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.captionM, backgroundRect);

                }
                  

                    // Title position: 5 pixels in and captionHeight / 4 = 5 pixels down (integer
                    // division of 22), 15 pixels high. The width is set by the branch below.
                    backgroundRect.X = vSpacing;
                    backgroundRect.Y = global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.captionHeight / 4;                    
                    backgroundRect.Height = global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.captiontitleHeight;

                if (!contextMenuStrip.userDefinedTitle)
                {
                    backgroundRect.Width = global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.captiontitleWidth;
                    e.Graphics.DrawImage(global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.CaptionTitle, backgroundRect);
                }
                else
                {                   
                    // A user-defined title draws a fixed resource image at its own width and the
                    // common 15-pixel height.
                    backgroundRect.Width = ContextMenuStripRes.AlririoVideoConferenceManager.Width;
                    e.Graphics.DrawImage(ContextMenuStripRes.AlririoVideoConferenceManager, backgroundRect);
                }
            }

            /// <summary>
            /// Draw border on a toolstrip/menu/menuitem
            /// </summary>
            private void DrawBorder(Graphics g, Rectangle rectP)
            {
                // Draw left top corner
                backgroundRect.X = 0;
                // Corners are 20 by 20 and edge pieces fill what lies between them. For a 200 by
                // 100 rectangle, the side pieces run from Y 20 for 60 pixels and the right corners
                // start at X 180. Left and top pieces sit at 0 whatever rectP.X and rectP.Y are,
                // and sizes under 40 make the middle lengths zero or negative.
                backgroundRect.Y = 0;
                backgroundRect.Width = 20;
                backgroundRect.Height = 20;
                g.DrawImage(global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.BorderImages[(int)BorderSections.LT], backgroundRect);

                // Draw left mid part
                backgroundRect.X = 0;
                backgroundRect.Y = 20;
                backgroundRect.Width = 20;
                // Edge pieces go through drawBorderPart, which tiles the image rather than
                // stretching it.
                backgroundRect.Height = rectP.Height - 40;
                drawBorderPart(g, global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.BorderImages[(int)BorderSections.LM], backgroundRect);

                // Draw left bottom part
                backgroundRect.X = 0;
                // Bottom pieces are anchored at rectP.Bottom and right pieces at rectP.Right, so
                // the border follows the far edges of the rectangle passed in.
                backgroundRect.Y = rectP.Bottom - 20;
                backgroundRect.Width = 20;
                backgroundRect.Height = 20;
                g.DrawImage(global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.BorderImages[(int)BorderSections.LB], backgroundRect);

                // Draw right top part
                backgroundRect.X = rectP.Right - 20;
                backgroundRect.Y = 0;
                backgroundRect.Width = 20;
                backgroundRect.Height = 20;
                g.DrawImage(global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.BorderImages[(int)BorderSections.RT], backgroundRect);

                // Draw right mid section
                backgroundRect.X = rectP.Right - 20;
                backgroundRect.Y = 20;
                backgroundRect.Width = 20;
                backgroundRect.Height = rectP.Height - 40;
                drawBorderPart(g, global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.BorderImages[(int)BorderSections.RM], backgroundRect);

                // Draw right bottom section
                backgroundRect.X = rectP.Right - 20;
                backgroundRect.Y = rectP.Bottom - 20;
                backgroundRect.Width = 20;
                backgroundRect.Height = 20;
                g.DrawImage(global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.BorderImages[(int)BorderSections.RB], backgroundRect);

                // Draw top mid section
                backgroundRect.X = 20;
                backgroundRect.Y = 0;
                backgroundRect.Width = rectP.Width - 40;
                backgroundRect.Height = 20;
                drawBorderPart(g, global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.BorderImages[(int)BorderSections.TM], backgroundRect);

                // Draw bottom mid section
                backgroundRect.X = 20;
                backgroundRect.Y = rectP.Bottom - 20;
                backgroundRect.Width = rectP.Width - 40;
                backgroundRect.Height = 20;
                drawBorderPart(g, global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.BorderImages[(int)BorderSections.BM], backgroundRect);
            }

            /// <summary>
            /// Tiles texture over the shared backgroundRect, offsetting the brush to rectP's corner
            /// so the pattern starts at the piece's origin. rectP only sets that offset; every
            /// caller passes backgroundRect itself, so the two agree. A null texture, such as
            /// captionM outside Aspire, draws nothing.
            /// </summary>
            private void drawBorderPart(Graphics graphic, Bitmap texture, Rectangle rectP)
            {
                if (texture == null)
                {
                    return;
                }

                using (TextureBrush brush = new TextureBrush(texture, System.Drawing.Drawing2D.WrapMode.Tile))
                {
                    brush.TranslateTransform(rectP.X, rectP.Y);
                    try
                    {
                        graphic.FillRectangle(brush, backgroundRect);
                    }
                    catch (System.Runtime.InteropServices.ExternalException)
                    {
                       
                    }
                }
            }

            /// <summary>
            /// Called when a menu item is painted. Items narrower than the strip width minus 2 are
            /// widened to it, e.g. an item 180 wide in a 260-wide strip becomes 258. AutoSize is
            /// turned off first so layout does not shrink the item back.
            /// </summary>
            protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
            {

                if (e.Item.Size.Width < e.ToolStrip.Size.Width - 2)
                {
                    e.Item.AutoSize = false;
                    e.Item.Size = new Size(e.ToolStrip.Size.Width - 2, e.Item.Size.Height);
                }

                // Highlights only a selected, enabled item, using the BackColor set by the hover
                // handlers; other items show the strip background painted underneath.
                if (e.Item.Selected && e.Item.Enabled)
                {
                    using (Brush brush = new SolidBrush(e.Item.BackColor))
                    {
                        try
                        {
                            e.Graphics.FillRectangle(brush, e.Item.ContentRectangle);
                        }
                        catch (System.Runtime.InteropServices.ExternalException)
                        {
                        }
                    }
                }
            }

            protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
            {
                //Move each item's arrow rectangle towards the right edge of the item
                if (e.ArrowRectangle.Width > 0)
                {
                    // New X = item width − arrow width − 8, e.g. 258 − 12 − 8 = 238; a zero-width
                    // arrow rectangle is left as it is. The base renderer then draws the arrow at
                    // the moved position.
                    e.ArrowRectangle = new Rectangle(e.Item.Size.Width - e.ArrowRectangle.Width - 8,
                                                     e.ArrowRectangle.Y, e.ArrowRectangle.Width, e.ArrowRectangle.Height);
                }

                base.OnRenderArrow(e);
            }

            /// <summary>
            /// Chooses the text colour from Enabled before the base renderer draws the text.
            /// </summary>
            protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
            {
                if (e.Item.Enabled)
                {
                    e.TextColor = enabledTextColor;
                }
                else
                {
                    e.TextColor = disabledTextColor;
                }

                base.OnRenderItemText(e);
            }

            /// <summary>
            /// After the base separator rendering, tiles the separator image across the strip from
            /// X 2 for the strip width minus 2, with its top at half the item's height.
            /// </summary>
            protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
            {
                base.OnRenderSeparator(e);

                backgroundRect.X = 2;
                backgroundRect.Y = e.Item.Height / 2;
                backgroundRect.Height = global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.SeparatorLine.Height;
                backgroundRect.Width = e.ToolStrip.Width - 2;

                
                using (TextureBrush brush = new TextureBrush(global::Alririo.Empowering.Windows.Forms.ContextMenuStrip.SeparatorLine, System.Drawing.Drawing2D.WrapMode.Tile))
                {
                    brush.TranslateTransform(backgroundRect.X, backgroundRect.Y);
                    try
                    {
                        e.Graphics.FillRectangle(brush, backgroundRect);
                    }
                    catch (System.Runtime.InteropServices.ExternalException)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Lazy, shared separator image, chosen by appearance on first access.
        /// </summary>
        private static Bitmap SeparatorLine
        {
            get
            {
                if(separatorline==null)
                {
                    separatorline=(Common.AppearanceChange==Common.ModelEnum.Aspire)?ContextMenuStripRes.MenuLine1:ContextMenuStripRes.MenuLine;
                }
                return separatorline;
            }

        }

        /// <summary>
        /// Builds the eight border images once, all from the Aspire set or all from the other set,
        /// each passed through Drawing.preRender; slot order follows BorderSections.
        /// </summary>
        private static Bitmap[] BorderImages
        {
            get
            {
                if (borderImages == null)
                {
                    borderImages = new Bitmap[(int)BorderSections.Count];
                    if (borderImages != null)
                    {
                        if (Common.AppearanceChange!=Common.ModelEnum.Aspire)
                        {
                            borderImages[(int)BorderSections.LT] = Drawing.preRender(ContextMenuStripRes.MenuBg_LT);
                            borderImages[(int)BorderSections.LM] = Drawing.preRender(ContextMenuStripRes.MenuBg_LM);
                            borderImages[(int)BorderSections.LB] = Drawing.preRender(ContextMenuStripRes.MenuBg_LB);
                            borderImages[(int)BorderSections.RT] = Drawing.preRender(ContextMenuStripRes.MenuBg_RT);
                            borderImages[(int)BorderSections.RM] = Drawing.preRender(ContextMenuStripRes.MenuBg_RM);
                            borderImages[(int)BorderSections.RB] = Drawing.preRender(ContextMenuStripRes.MenuBg_RB);
                            borderImages[(int)BorderSections.TM] = Drawing.preRender(ContextMenuStripRes.MenuBg_TM);
                            borderImages[(int)BorderSections.BM] = Drawing.preRender(ContextMenuStripRes.MenuBg_BM);
                        }
                        else
                        {
                            borderImages[(int)BorderSections.LT] = Drawing.preRender(ContextMenuStripRes.MenuBg_LT1);
                            borderImages[(int)BorderSections.LM] = Drawing.preRender(ContextMenuStripRes.MenuBg_LM1);
                            borderImages[(int)BorderSections.LB] = Drawing.preRender(ContextMenuStripRes.MenuBg_LB1);
                            borderImages[(int)BorderSections.RT] = Drawing.preRender(ContextMenuStripRes.MenuBg_RT1);
                            borderImages[(int)BorderSections.RM] = Drawing.preRender(ContextMenuStripRes.MenuBg_RM1);
                            borderImages[(int)BorderSections.RB] = Drawing.preRender(ContextMenuStripRes.MenuBg_RB1);
                            borderImages[(int)BorderSections.TM] = Drawing.preRender(ContextMenuStripRes.MenuBg_TM1);
                            borderImages[(int)BorderSections.BM] = Drawing.preRender(ContextMenuStripRes.MenuBg_BM1);
                        }
                    }
                }

                return borderImages;
            }
        }
        /// <summary>
        /// Default title image, built once from the resource for the current appearance.
        /// </summary>
        private static Bitmap CaptionTitle
        {
            get
            {
                if (captionTitle == null)
                {
                    captionTitle = (Common.AppearanceChange == Common.ModelEnum.Aspire) ? Drawing.preRender(ContextMenuStripRes.MenuTitle1) : Drawing.preRender(ContextMenuStripRes.MenuTitle);
                }
                return captionTitle;
            }

        }

        /// <summary>
        /// Builds the caption end images into slots 1 and 2. The Aspire branch also fills captionM,
        /// which is the only way the tiled caption middle gets its image.
        /// </summary>
        private static Bitmap[] CaptionImages
        {
            get
            {
                if (captionImages == null)
                {
                    captionImages = new Bitmap[(int)CaptionSections.Count];
                    if (captionImages != null)
                    {
                        if (Common.AppearanceChange!=Common.ModelEnum.Aspire)
                        {
                            captionImages[(int)CaptionSections.Left] = Drawing.preRender(ContextMenuStripRes.MenuCaption_L);
                            captionImages[(int)CaptionSections.Rigth] = Drawing.preRender(ContextMenuStripRes.MenuCaption_R);
                        }
                        else
                        { 
                            captionImages[(int)CaptionSections.Left] = Drawing.preRender(ContextMenuStripRes.MenuCaption_L1);
                            captionImages[(int)CaptionSections.Rigth] = Drawing.preRender(ContextMenuStripRes.MenuCaption_R1);
                            captionM = Drawing.preRender(ContextMenuStripRes.MenuCaption_M);
                        }
                    }
                }

                return captionImages;
            }
        }

        /// <summary>
        /// Installs the renderer and turns off the shadow. MinimumSize is then set from the widths
        /// of the two caption end images minus 2, and that width is copied into the shared
        /// minimumItemWidth.
        /// </summary>
        public ContextMenuStrip()
            : base()
        {
            InitializeComponent();
            this.Renderer = new AlririoContextMenuStripRenderer(this);
            this.DropShadowEnabled = false;        
            MinimumSize = new Size(CaptionImages[(int)CaptionSections.Left].Width + CaptionImages[(int)CaptionSections.Rigth].Width - 2, 0);
            minimumItemWidth = MinimumSize.Width;
            
            placeHolderLabel.Size = new Size(0, 30);
            placeHolderLabel.BackColor = Color.Transparent;
            placeHolder = new ToolStripControlHost(placeHolderLabel, "PlaceHolder");
            placeHolder.Size = new Size(0, 30);
            placeHolder.BackColor = Color.Transparent;
            // At construction the placeholder is the only item, so it comes before any item added
            // later with Add.
            Items.Add(placeHolder);
        }
        /// <summary>
        /// Created by InitializeComponent and disposed in Dispose together with anything added to
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Designer constructor: runs the default constructor, then registers with the container so
        /// the menu is disposed with it. A null container throws when Add is called.
        /// </summary>
        public ContextMenuStrip(System.ComponentModel.IContainer container)
            : this()
        {
            container.Add(this);
        }        

        /// <summary>
        ///  Dispose (bool disposing) executes in two distinct scenarios.
        ///  If disposing equals true, the method has been called directly
        ///  or indirectly by a user's code. Managed and unmanaged resources
        ///  can be disposed.
        ///  If disposing equals false, the method has been called by the
        ///  runtime from inside the finalizer and you should not reference
        ///  other objects. Only unmanaged resources can be disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called.
            if (disposing)
            {
                // If disposing equals true, dispose all managed 
                // and unmanaged resources.
                if (components != null)
                {
                    components.Dispose();
                }
            }

            // Call base class implementation.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Gives the menu its own components container, which Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
