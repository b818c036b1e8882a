/*
 * Draws a check box with its own images and text in place of the system look. The constructor
 * turns on user painting, and OnPaint fills the background, picks one of eight images from
 * Checked, Enabled and a normal, hover or pressed state, then draws the text to the right of the
 * image. Focus and mouse handlers set that state, and the focus and enter/leave handlers also
 * repaint. When AutoResize is on, changes to text, font or size call AutoCalculateSize, which sets
 * Size to fit the image plus the measured text.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Alririo.Empowering;
using Alririo.Empowering.DrawingTools;
using Alririo.Empowering.Windows.Forms;
using Alririo.Empowering.Windows.Forms.Cache;

namespace Alririo.Empowering.Windows.Forms
{
    [ToolboxBitmap(typeof(System.Windows.Forms.CheckBox))]
    public class CheckBoxOld : System.Windows.Forms.CheckBox
    {
        /// <summary>
        /// Setting true resizes and invalidates at once; setting false keeps whatever size the
        /// control has.
        /// </summary>
        [Category("AlririoEmpowering")]
        public bool AutoResize
        {
            get
            {
                return m_bAutoResize;
            }
            set
            {
                m_bAutoResize = value;
                if (m_bAutoResize)
                {
                    AutoCalculateSize();
                    this.Invalidate();
                }
            }
        }

        /// <summary>
        /// Gap in pixels between image and text, used by both sizing and painting so the measured
        /// width matches the drawn layout.
        /// </summary>
        int textOffset = 6;
        /// <summary>
        /// Added once above and once below the measured text height.
        /// </summary>
        int m_nTextMargin = 2;
        bool m_bAutoResize = false;

        /// <summary>
        /// Example: text measuring 50 by 14 pixels with a 13-pixel-wide image gives 50 + 13 + 6 + 1
        /// = 70 wide and 14 + 2 * 2 = 18 high.
        /// </summary>
        protected void AutoCalculateSize()
        {
            if (m_bAutoResize == false) return;

            // Reading Handle creates the window handle if it does not exist yet.
            Graphics grapThis = Graphics.FromHwnd(this.Handle);
            SizeF newSize = grapThis.MeasureString(this.Text, this.Font);
            Size sizeNeeded = newSize.ToSize();
            sizeNeeded.Width = sizeNeeded.Width + Resources.CheckBox.CheckBoxChecked_Normal.Width + textOffset + 1;
            sizeNeeded.Height = sizeNeeded.Height + 2 * m_nTextMargin;
            grapThis.Dispose();

            // Setting Size raises OnSizeChanged, which calls back here; this check ends that loop
            // because the second pass measures the same size.
            if (!sizeNeeded.Equals(this.Size))
            {
                this.Size = new Size(sizeNeeded.Width, sizeNeeded.Height);
            }
        }

        /// <summary>
        /// Painting takes the text color from these two fields, not from ForeColor, so changing
        /// ForeColor alone does not recolor the text.
        /// </summary>
        private Color enabledTextColor = Color.FromArgb(3, 62, 104);
        private Color disabledTextColor = Color.FromArgb(155, 155, 155);
        private enum CheckBoxState
        {
            Pressed, Hover, Normal
        }
        private CheckBoxState _checkBoxState = CheckBoxState.Normal;
        /// <summary>
        /// Static, so it counts across all instances: raised in the constructor, lowered in
        /// Dispose.
        /// </summary>
        private static int checkBoxInstance = 0;

        private AllocatorSingleton allocator = null;

        public CheckBoxOld()
        {
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            checkBoxInstance++;
            allocator = AllocatorSingleton.CacheAllocator;
            // Setting Font raises OnFontChanged, which returns early here because AutoResize is
            // still false.
            this.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            this.ForeColor = enabledTextColor;
            this.BackColor = Color.FromArgb(194, 207, 218);
        }

        protected override void Dispose(bool disposing)
        {
            checkBoxInstance--;
            base.Dispose(disposing);
        }

        protected override void OnGotFocus(EventArgs e)
        {
        	base.OnGotFocus(e);
        	_checkBoxState = CheckBoxState.Hover;
        	// Refresh repaints right away, so the hover image shows as soon as focus arrives.
        	this.Refresh();
        }

        protected override void OnLostFocus(EventArgs e)
        {
        	base.OnLostFocus(e);
        	_checkBoxState = CheckBoxState.Normal;
        	this.Refresh();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            AutoCalculateSize();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            AutoCalculateSize();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (m_bAutoResize)
            {
                AutoCalculateSize();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image imageToDraw = null;

            SolidBrush sb = null;
            // A transparent control is filled with the parent's back color instead of being left
            // unpainted.
            if (this.BackColor == Color.Transparent)
            {
                if ((sb = AllocatorSingleton.GetSolidBrush(this.Parent.BackColor)) != null)
                    e.Graphics.FillRectangle(sb, e.ClipRectangle);
            }
            else
            {
                try
                {
                    if ((sb = AllocatorSingleton.GetSolidBrush(this.BackColor)) != null)
                        e.Graphics.FillRectangle(sb, e.ClipRectangle);
                }
                catch (ExternalException) { }
            }
            // Each brush from GetSolidBrush is handed back with ReturnSolidBrush after use; the
            // text brush below follows the same pairing.
            AllocatorSingleton.ReturnSolidBrush(sb);

            if (this.Checked)
            {
                if (!this.Enabled)
                {
                    imageToDraw = Resources.CheckBox.CheckBoxChecked_Disabled;
                }
                else
                {
                    switch (_checkBoxState)
                    {
                        case CheckBoxState.Normal:
                            imageToDraw = Resources.CheckBox.CheckBoxChecked_Normal;
                            break;
                        case CheckBoxState.Pressed:
                            imageToDraw = Resources.CheckBox.CheckBoxChecked_Pressed;
                            break;
                        case CheckBoxState.Hover:
                            imageToDraw = Resources.CheckBox.CheckBoxChecked_Hover;
                            break;
                    }
                }
            }
            else
            {
                if (!this.Enabled)
                {
                    imageToDraw = Resources.CheckBox.CheckBoxUnchecked_Disabled;
                }
                else
                {
                    switch (_checkBoxState)
                    {
                        case CheckBoxState.Normal:
                            imageToDraw = Resources.CheckBox.CheckBoxUnchecked_Normal;
                            break;
                        case CheckBoxState.Pressed:
                            imageToDraw = Resources.CheckBox.CheckBoxUnchecked_Pressed;
                            break;
                        case CheckBoxState.Hover:
                            imageToDraw = Resources.CheckBox.CheckBoxUnchecked_Hover;
                            break;
                    }
                }
            }
            // Image sits at the left edge, centered vertically; a 20-pixel-high control with a
            // 13-pixel image gives y = 7 / 2 = 3 by integer division.
            e.Graphics.DrawImage(imageToDraw, 0, (this.Height - imageToDraw.Height) / 2, imageToDraw.Width, imageToDraw.Height);

            // A new StringFormat is taken on each paint and disposed once the text is drawn.
            StringFormat sf = Alririo.Empowering.DrawingTools.Drawing.GetStringFormat(this.TextAlign);
            SolidBrush brush = this.Enabled ? AllocatorSingleton.GetSolidBrush(this.enabledTextColor) : AllocatorSingleton.GetSolidBrush(this.disabledTextColor);

            // Text box starts after the image plus textOffset and takes the rest of the width and
            // the full height.
            e.Graphics.DrawString(this.Text, this.Font, brush, new Rectangle(imageToDraw.Width + textOffset, 0, this.Width - imageToDraw.Width - textOffset, this.Height), sf);
            sf.Dispose();
            AllocatorSingleton.ReturnSolidBrush(brush);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            _checkBoxState = CheckBoxState.Hover;
            this.Refresh();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            // A focused control keeps the hover look after the pointer leaves.
            if (this.Focused)
                return;
            _checkBoxState = CheckBoxState.Normal;
            this.Refresh();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Only the state changes here; the pressed image appears at the next paint.
            _checkBoxState = CheckBoxState.Pressed;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // As on mouse leave, focus keeps the hover look instead of resetting it to Normal.
            if (this.Focused)
                _checkBoxState = CheckBoxState.Hover;
            else
                _checkBoxState = CheckBoxState.Normal;
        }
    }
}
