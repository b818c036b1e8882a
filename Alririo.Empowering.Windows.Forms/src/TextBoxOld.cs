/*
 * A TextBox subclass that draws its own border from bitmap pieces and replaces the caret with a
 * bitmap. WndProc intercepts WM_NCPAINT and calls drawNonClientArea. That method copies the window
 * into an off-screen bitmap, draws the disabled, normal or hover border set with
 * Drawing.DrawBorder, and copies the result back. Mouse enter, leave and up set m_stateWnd and
 * repaint at once, and so does a change of Enabled. Focus changes show or hide the bitmap caret,
 * and resizing cuts one pixel off each corner of the window region.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Alririo.Empowering.Windows.Forms.Resources;
using Alririo.Empowering.DrawingTools;

namespace Alririo.Empowering.Windows.Forms
{
    [ToolboxBitmap(typeof(System.Windows.Forms.TextBox))]
    public class TextBoxOld:System.Windows.Forms.TextBox
    {
        /// <summary>
        /// 枚舉：Alririo 相關控件的狀態
        /// </summary>
        private enum AlririoControlState
        {
            NORMAL,
            HOVER,
        }
        /// <summary>
        /// GDI bitmap handle behind the current caret, kept so the previous handle can be deleted
        /// the next time focus arrives.
        /// </summary>
        private IntPtr bHCaret;
        
        /// <summary>
        /// Hover state set by mouse events; it is only consulted while the control is enabled.
        /// </summary>
        private AlririoControlState m_stateWnd;
        public TextBoxOld()
        {
            m_stateWnd = AlririoControlState.NORMAL;
            // Pixel units keep the text 12 pixels high whatever the point-to-pixel scaling.
            this.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ForeColor = Color.FromArgb(3, 62, 104);
        }
        protected void drawNonClientArea()
        {
            // Without a border there is no non-client frame to paint.
            if (this.BorderStyle == BorderStyle.None)
            {
                return;
            }
            // The window DC includes the non-client border, unlike a client DC; it is released at
            // the end of the method.
            IntPtr hdc = WIN32.GetWindowDC(this.Handle);
            IntPtr hdcMemory = WIN32.CreateCompatibleDC(hdc);
            IntPtr hBitmap = WIN32.CreateCompatibleBitmap(hdc, this.Width, this.Height);
            IntPtr hOldBitmap = WIN32.SelectObject(hdcMemory, hBitmap);

            // The current window image is copied into the memory bitmap first, so anything
            // DrawBorder leaves untouched survives the copy back.
            WIN32.BitBlt(hdcMemory, 0, 0, this.Width, this.Height, hdc, 0, 0,
                (int)WIN32.TernaryRasterOperations.SRCCOPY);

            Graphics g = Graphics.FromHdc(hdcMemory);
            // The clip bounds of the memory DC match the selected bitmap, e.g. 0,0,100,20 for a
            // 100×20 box.
            Rectangle phRect = Rectangle.Ceiling(g.VisibleClipBounds);

            if (!this.Enabled)
            {
                Drawing.DrawBorder(g, phRect,Resources.TextBox.TextBoxDisable_LT,Resources.TextBox.TextBoxDisable_LM,Resources.TextBox.TextBoxDisable_LB,
                    Resources.TextBox.TextBoxDisable_RT,Resources.TextBox.TextBoxDisable_RM,Resources.TextBox.TextBoxDisable_RB,Resources.TextBox.TextBoxDisable_TOPM,
                    Resources.TextBox.TextBoxDisable_BM);               
            }
            else
            {
                switch (m_stateWnd)
                {
                    case AlririoControlState.NORMAL:
                        Drawing.DrawBorder(g, phRect, Resources.TextBox.TextBoxNormal_LT,Resources.TextBox.TextBoxNormal_LM,Resources.TextBox.TextBoxNormal_LB,
                             Resources.TextBox.TextBoxNormal_RT,Resources.TextBox.TextBoxNormal_RM,Resources.TextBox.TextBoxNormal_RB,Resources.TextBox.TextBoxNormal_TOPM, Resources.TextBox.TextBoxNormal_BM);
                        break;
                    case AlririoControlState.HOVER:
                        Drawing.DrawBorder(g, phRect, Resources.TextBox.TextBoxHover_LT,Resources.TextBox.TextBoxHover_LM,Resources.TextBox.TextBoxHover_LB,
                             Resources.TextBox.TextBoxHover_RT,Resources.TextBox.TextBoxHover_RM,Resources.TextBox.TextBoxHover_RB,Resources.TextBox.TextBoxHover_TOPM,Resources.TextBox.TextBoxHover_BM);
                        break;
                }
            }
            g.Dispose();

            WIN32.BitBlt(hdc, 0, 0, this.Width, this.Height, hdcMemory, 0, 0,
                (int)WIN32.TernaryRasterOperations.SRCCOPY);

            // The original bitmap is selected back before hBitmap is deleted, because a bitmap
            // still selected into a DC must not be deleted.
            WIN32.SelectObject(hdcMemory, hOldBitmap);
            WIN32.DeleteObject(hBitmap);
            WIN32.DeleteDC(hdcMemory);
            WIN32.ReleaseDC(this.Handle, hdc);
        }
        private void InitializeComponent()
        {
            this.Size = new System.Drawing.Size(100, 20);
            this.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
        }
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            // Only multiline boxes get the custom scroll bar, attached once a window handle
            // exists.
            if (this.Multiline)
            {
                AlririoScrollBar.SetScrollBar(this);
            }
        }
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case (int)WIN32.Messages.WM_NCPAINT:
                    // In 64-bit processes default frame painting runs first and the custom border
                    // is drawn over it; in 32-bit processes the default painting is skipped.
                    // Returning here keeps base.WndProc from running twice.
                    if (IntPtr.Size == 8)
                    {
                        base.WndProc(ref m);
                    }
                    drawNonClientArea();
                    return;
                default:
                    break;
            }
            base.WndProc(ref m);
        }
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            m_stateWnd = AlririoControlState.HOVER;
            drawNonClientArea();
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            drawNonClientArea();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            m_stateWnd = AlririoControlState.NORMAL;
            drawNonClientArea();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // A mouse release drops back to the normal look even if the pointer is still over the
            // box.
            m_stateWnd = AlririoControlState.NORMAL;
            drawNonClientArea();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            WIN32.HideCaret(this.Handle);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            Bitmap bCaretBitmap=null;
          // GetHbitmap creates a new GDI bitmap on every call, so the handle left from the
          // previous focus is deleted before being replaced.
          bCaretBitmap = Resources.TextBox.TextBoxCaret;
          if (bHCaret != IntPtr.Zero)
          {
              WIN32.DeleteObject(bHCaret);
          }
          bHCaret = bCaretBitmap.GetHbitmap();
          WIN32.CreateCaret(this.Handle, bHCaret, 16, 16);
          WIN32.ShowCaret(this.Handle);
            // The base handler runs only after the caret has been created and shown.
            base.OnGotFocus(e);
        }
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The old region is disposed and cleared, so the following check always succeeds and
            // the region is rebuilt for the new size.
            if (this.Region != null)
            {
                this.Region.Dispose();
                this.Region = null;
            }
            if (this.Region == null)
            {
                Region region = new Region(new Rectangle(0, 0, Width, Height));
                // One pixel is removed at each corner. For a 100×20 box these are (0,0), (0,19),
                // (99,0) and (99,19).
                region.Exclude(new Rectangle(0, 0, 1, 1));
                region.Exclude(new Rectangle(0, Height - 1, 1, 1));
                region.Exclude(new Rectangle(Width - 1, 0, 1, 1));
                region.Exclude(new Rectangle(Width-1, Height-1, 1, 1));
                this.Region = region;
            }
        }
    }
}
