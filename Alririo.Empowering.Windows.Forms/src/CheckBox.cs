/*
 * A Windows Forms check box that paints itself: it fills the background, draws a state bitmap at
 * the left, vertically centred, and then draws its text to the right of it. The mouse handlers
 * record a visual state (pressed, hovered, normal) and invalidate, so that OnPaint picks the
 * matching bitmap. A disabled control always gets the Disabled bitmap and the grey text colour.
 * The bitmaps sit in two static arrays shared by every instance and are loaded once, on first
 * access. When AutoResize is on, text and font changes recompute the control's size.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Alririo.Empowering.DrawingTools;
using Alririo.Empowering.Windows.Forms.Cache;

namespace Alririo.Empowering.Windows.Forms
{
    /// <summary>
    /// A check box drawn from its state images (checked and unchecked; normal, hovered, pressed,
    /// disabled), the image at the left and the text after it, like RadioButton.
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.CheckBox))]
    public class CheckBox : System.Windows.Forms.CheckBox
    {
        /// <summary>
        /// Gap in pixels between the image and the text; both AutoCalculateSize and OnPaint use it,
        /// so the sizing and the drawing stay in step.
        /// </summary>
        private int textOffset = 6;
        /// <summary>
        /// Used only for sizing: it is added once to the width and twice to the height.
        /// </summary>
        private int textMargin = 2;
        private bool autoResize = false;

        private enum CheckBoxStatesEnum
        {
            /// <summary>
            /// The values double as array indices into the image arrays, and Length (4) is the
            /// array size, not a state.
            /// </summary>
            Pressed = 0, Hovered, Normal, Disabled, Length
        }

        /// <summary>
        /// Consulted only while Enabled; OnPaint ignores it for a disabled control.
        /// </summary>
        private CheckBoxStatesEnum currentState = CheckBoxStatesEnum.Normal;
        private Color enabledTextColor = Color.Empty;
        private Color disabledTextColor = Color.FromArgb(155, 155, 155);
        /// <summary>
        /// These are lazily filled and shared by all instances, and the image set is chosen by
        /// Common.AppearanceChange at first access only. Changing that setting afterwards does not
        /// reload images already cached.
        /// </summary>
        private static Bitmap[] checkedImages = null;
        private static Bitmap[] uncheckedImages = null;

        [Category("AlririoEmpowering")]
        public bool AutoResize
        {
            get { return this.autoResize; }
            // Setting false keeps the current size, while setting true resizes right away.
            set
            {
                this.autoResize = value;
                if (this.autoResize)
                {
                    AutoCalculateSize();
                    this.Invalidate();
                }
            }
        }

        protected void AutoCalculateSize()
        {
            if (!this.autoResize)
                return;
            // The size always comes from the checked Normal image, whatever Checked is. For
            // example, text measuring 40x14 with a 13x13 image gives a width of 40+13+6+2=61 and a
            // height of max(14,13)+2*2=18.
            Size textDimension = TextRenderer.MeasureText(this.Text, this.Font);
            textDimension.Width = textDimension.Width + CheckedImages[(int)CheckBoxStatesEnum.Normal].Width + textOffset + textMargin;
            textDimension.Height = Math.Max(textDimension.Height, CheckedImages[(int)CheckBoxStatesEnum.Normal].Height) + 2 * textMargin;
            // Assigning Size only when it differs avoids a needless resize and relayout.
            if (!textDimension.Equals(this.Size))
                this.Size = textDimension;
        }

        private static Bitmap[] CheckedImages
        {
            get
            {
                if (checkedImages == null)
                {
                    checkedImages = new Bitmap[(int)CheckBoxStatesEnum.Length];
                    if (Common.AppearanceChange != Common.ModelEnum.Aspire)
                    {
                        checkedImages[(int)CheckBoxStatesEnum.Pressed] = Drawing.preRender(CheckBoxRes.CheckBoxCheckedP);
                        checkedImages[(int)CheckBoxStatesEnum.Hovered] = Drawing.preRender(CheckBoxRes.CheckBoxCheckedH);
                        checkedImages[(int)CheckBoxStatesEnum.Normal] = Drawing.preRender(CheckBoxRes.CheckBoxCheckedN);
                        checkedImages[(int)CheckBoxStatesEnum.Disabled] = Drawing.preRender(CheckBoxRes.CheckBoxCheckedD);
                    }
                    else
                    {
                        checkedImages[(int)CheckBoxStatesEnum.Pressed] = Drawing.preRender(CheckBoxRes.CheckBoxCheckedP1);
                        checkedImages[(int)CheckBoxStatesEnum.Hovered] = Drawing.preRender(CheckBoxRes.CheckBoxCheckedH1);
                        checkedImages[(int)CheckBoxStatesEnum.Normal] = Drawing.preRender(CheckBoxRes.CheckBoxCheckedN1);
                        checkedImages[(int)CheckBoxStatesEnum.Disabled] = Drawing.preRender(CheckBoxRes.CheckBoxCheckedD1);
                    }
                }
                return checkedImages;
            }
        }

        private static Bitmap[] UncheckedImages
        {
            get
            {
                if (uncheckedImages == null)
                {
                    uncheckedImages = new Bitmap[(int)CheckBoxStatesEnum.Length];
                    if (Common.AppearanceChange != Common.ModelEnum.Aspire)
                    {
                        uncheckedImages[(int)CheckBoxStatesEnum.Pressed] = Drawing.preRender(CheckBoxRes.CheckBoxUncheckedP);
                        uncheckedImages[(int)CheckBoxStatesEnum.Hovered] = Drawing.preRender(CheckBoxRes.CheckBoxUncheckedH);
                        uncheckedImages[(int)CheckBoxStatesEnum.Normal] = Drawing.preRender(CheckBoxRes.CheckBoxUncheckedN);
                        uncheckedImages[(int)CheckBoxStatesEnum.Disabled] = Drawing.preRender(CheckBoxRes.CheckBoxUncheckedD);
                    }
                    else
                    {
                        uncheckedImages[(int)CheckBoxStatesEnum.Pressed] = Drawing.preRender(CheckBoxRes.CheckBoxUncheckedP1);
                        uncheckedImages[(int)CheckBoxStatesEnum.Hovered] = Drawing.preRender(CheckBoxRes.CheckBoxUncheckedH1);
                        uncheckedImages[(int)CheckBoxStatesEnum.Normal] = Drawing.preRender(CheckBoxRes.CheckBoxUncheckedN1);
                        uncheckedImages[(int)CheckBoxStatesEnum.Disabled] = Drawing.preRender(CheckBoxRes.CheckBoxUncheckedD1);
                    }
                }
                return uncheckedImages;
            }
        }

        public CheckBox()
        {
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, false);
            // This raises OnFontChanged, but AutoCalculateSize returns at once because autoResize
            // is still false here.
            base.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            if (Common.AppearanceChange != Common.ModelEnum.Aspire)
            {
                this.enabledTextColor = Color.FromArgb(3, 62, 104);
                this.BackColor = Color.FromArgb(194, 207, 218);
            }
            else
            {
                this.enabledTextColor = Color.Black;
                this.BackColor = Color.FromArgb(242, 242, 242);
            }
            // OnPaint reads ForeColor, not enabledTextColor, so a ForeColor set later by the
            // caller takes effect.
            this.ForeColor = this.enabledTextColor;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            SolidBrush backBrush;
            // A transparent control fills with the parent's flat BackColor, not the parent's drawn
            // content. With no parent, BackColor itself is used.
            if ((this.BackColor == Color.Transparent) && (this.Parent != null))
                backBrush = AllocatorSingleton.GetSolidBrush(this.Parent.BackColor);
            else
                backBrush = AllocatorSingleton.GetSolidBrush(this.BackColor);
            // A GDI+ ExternalException while filling is swallowed, so painting still goes on to
            // draw the image and text, and the brush is still returned below.
            try
            {
                e.Graphics.FillRectangle(backBrush, e.ClipRectangle);
            }
            catch (System.Runtime.InteropServices.ExternalException)
            {
            }
            // Brushes come from a pool, so each GetSolidBrush here is paired with a
            // ReturnSolidBrush once drawing with it is done.
            AllocatorSingleton.ReturnSolidBrush(backBrush);

            Bitmap[] images = this.Checked ? CheckedImages : UncheckedImages;
            // The image is centred vertically using integer division: a height of 18 and an image
            // of 13 give y = 2.
            Bitmap checkBmp = this.Enabled ? images[(int)this.currentState] : images[(int)CheckBoxStatesEnum.Disabled];
            e.Graphics.DrawImage(checkBmp, 0, (this.Height - checkBmp.Height) / 2, checkBmp.Width, checkBmp.Height);

            // This StringFormat maps TextAlign onto the text rectangle and is disposed after
            // drawing.
            StringFormat stringText = Drawing.GetStringFormat(this.TextAlign);
            SolidBrush textBrush = AllocatorSingleton.GetSolidBrush(this.Enabled ? this.ForeColor : this.disabledTextColor);
            // The text rectangle starts after the image plus textOffset and spans the remaining
            // width and the full height.
            e.Graphics.DrawString(this.Text, this.Font, textBrush,
                new Rectangle(checkBmp.Width + this.textOffset, 0, this.Width - checkBmp.Width - this.textOffset, this.Height), stringText);
            stringText.Dispose();
            AllocatorSingleton.ReturnSolidBrush(textBrush);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            // The size is recomputed only when AutoResize is on; otherwise this call returns
            // without change.
            AutoCalculateSize();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            AutoCalculateSize();
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // A repaint swaps in the Disabled image and the disabled text colour, or restores
            // them.
            this.Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            // Invalidate makes OnPaint pick the image for the new state; each handler in this
            // group pairs a state change with a repaint.
            this.currentState = CheckBoxStatesEnum.Hovered;
            this.Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.currentState = CheckBoxStatesEnum.Normal;
            this.Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            this.currentState = CheckBoxStatesEnum.Pressed;
            this.Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing the button goes back to Normal even while the cursor is still over the
            // control. Hovered returns only on the next mouse enter.
            this.currentState = CheckBoxStatesEnum.Normal;
            this.Invalidate();
        }
    }
}
