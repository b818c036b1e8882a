using System.Drawing;
using System;
using System.Net;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms;
using Alririo.Empowering.Windows.Forms.Resources;
using Alririo.Empowering.DrawingTools;
using System.Runtime.CompilerServices;

namespace Alririo.Empowering.Windows.Forms
{
    [ToolboxBitmap(typeof(TextBox))]
    public class IPAddress : Control
    {
        #region member variables
        private enum States
        {
            Disabled, Normal, Hovered, Pressed,
        }

        private FieldControl[] field = new FieldControl[4];
        private States state = States.Normal;

        // for backgrounds rendering
        private static Bitmap backgroundNormal = null;
        private static Bitmap backgroundDisabled = null;
        private static Bitmap backgroundHovered = null;
        private static Bitmap backgroundPressed = null;

        private Size fieldSize;				// field's size
        private Size fieldPadding;			// field's padding
        private int dotWidth;				// space of the dot according to the prev field

        // for edit change knowledge
        public event FieldChangedHandler FieldChangedEvent;
        #endregion

        #region private functions

        /// <summary>
        /// get the field pointer from the index
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        private FieldControl getFieldFromIndex(int index)
        {
            // An out-of-range index returns null, so the public field methods do nothing, or
            // GetFieldText returns null.
            if ((index < 0) || (index >= field.Length))
                return null;

            return field[index];
        }

        /// <summary>
        /// set the field text and move the cursor to the end
        /// </summary>
        /// <param name="fieldIndex"></param>
        /// <param name="text"></param>
        public void SetFieldText(int fieldIndex, string text)
        {
            FieldControl fieldP = getFieldFromIndex(fieldIndex);
            if (fieldP != null)
            {
                fieldP.Text = text;
                // Moves the cursor to the end of the new text.
                fieldP.SelectionStart = fieldP.TextLength;
            }
        }

        /// <summary>
        /// get the field's text
        /// </summary>
        /// <param name="fieldIndex"></param>
        /// <returns></returns>
        public string GetFieldText(int fieldIndex)
        {
            FieldControl fieldP = getFieldFromIndex(fieldIndex);
            if (fieldP != null)
                return fieldP.Text;

            return null;
        }

        /// <summary>
        /// select the specific field
        /// </summary>
        /// <param name="fieldIndex"></param>
        public void SetFieldFocus(int fieldIndex)
        {
            FieldControl fieldP = getFieldFromIndex(fieldIndex);
            if (fieldP != null)
            {
                fieldP.SelectionStart = 0;
                fieldP.SelectionLength = fieldP.TextLength;
                fieldP.Focus();
            }
        }

        public string IPString
        {
            get
            {
                return GetIPString();
            }
            set
            {
                SetIPString(value);
            }
        }

        /// <summary>
        /// get IP string from control
        /// </summary>
        /// <returns></returns>
        public string GetIPString()
        {
            string ip = string.Empty;

            for (int index = 0; index < field.Length; ++index)
            {
                if (field[index].TextLength == 0)
                {
                    ip += "0";
                }
                else
                {
                    ip += field[index].Text;
                }

                if (index != field.Length - 1)
                    ip += ".";
            }

            return ip;
        }

        /// <summary>
        /// set IP string to update the UI
        /// </summary>
        /// <param name="ip"></param>
        public void SetIPString(string ip)
        {
            for (int i = 0; i < field.Length; ++i)
            {
                // Once the input runs out, every remaining field is cleared. For example, "10.1"
                // fills the first two fields and empties the last two.
                if (string.IsNullOrEmpty(ip))
                {
                    SetFieldText(i, "");
                    continue;
                }

                int j = ip.IndexOf('.');
                if (j > 0)
                {
                    string fNum = ip.Remove(ip.IndexOf('.'), ip.Length - ip.IndexOf('.'));
                    SetFieldText(i, fNum);
                }
                else if (j < 0)
                {
                    // last part without a trailing dot
                    SetFieldText(i, ip);
                    ip = string.Empty;
                }
                else
                {
                    // A leading dot means the part is empty, so the field gets "0". For ".5.6.7"
                    // the fields become 0, 5, 6, 7.
                    SetFieldText(i, "0");
                }

                // Drops the consumed field and its dot. With no dot left, IndexOf gives -1, so
                // Remove(0, 0) leaves the string unchanged; line 508 has already emptied it in
                // that case.
                ip = ip.Remove(0, ip.IndexOf('.') + 1);
            }
        }
        #endregion

        #region overrided members

        /// <summary>
        /// CreateParams
        /// </summary>
        protected override CreateParams CreateParams
        {
            get
            {
                // WS_EX_TRANSPARENT
                CreateParams param = base.CreateParams;
                // 0x20 is WS_EX_TRANSPARENT, which lets the parent show through the control.
                param.ExStyle |= 0x20;
                return param;
            }
        }
        #endregion

        #region form functions
        /// <summary>
        /// constructor
        /// </summary>
        public IPAddress()
        {
            Font = new Font("Arial", 12f, FontStyle.Regular, GraphicsUnit.Pixel);
            // The field height comes from the font, so the font must be set before this line.
            fieldSize = new Size(23, Font.Height);
            fieldPadding = new Size(10, 3);
            dotWidth = 18;

            // Only the Aspire model uses the IPAddress* images; every other model uses the BG*
            // set. The bitmaps are static, so each new instance replaces them for all existing
            // instances.
            if (Common.AppearanceChange != Common.ModelEnum.Aspire)
            {
                // init back images
                backgroundNormal = Drawing.preRender(IPAddressRes.BGNormal);
                backgroundDisabled = Drawing.preRender(IPAddressRes.BGDisabled);
                backgroundHovered = Drawing.preRender(IPAddressRes.BGHovered);
                backgroundPressed = Drawing.preRender(IPAddressRes.BGPressed);
            }
            else
            {
                backgroundNormal = Drawing.preRender(IPAddressRes.IPAddressN);
                backgroundDisabled = Drawing.preRender(IPAddressRes.IPAddressD);
                backgroundHovered = Drawing.preRender(IPAddressRes.IPAddressH);
                backgroundPressed = Drawing.preRender(IPAddressRes.IPAddressP);
            }

            // init UI
            InitializeComponent();

            // styles
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        /// <summary>
        /// init all member
        /// </summary>
        private void InitializeComponent()
        {
            // field's init
            for (int i = 0; i < field.Length; ++i)
            {
                field[i] = new FieldControl();

                // attributes
                field[i].Location = new Point(fieldPadding.Width + (fieldSize.Width + dotWidth) * i, fieldPadding.Height);
                field[i].Size = fieldSize;
                field[i].Name = "field" + i;

                // handles
                field[i].MouseEnter += new EventHandler(mouseEnterHandler);
                field[i].MouseLeave += new EventHandler(mouseLeaveHandler);
                field[i].MouseDown += new MouseEventHandler(mouseDownHandler);
                field[i].MouseUp += new MouseEventHandler(mouseUpHandler);
                field[i].FocusChangedEvent += new FocusChangedHandler(focusChangedHandler);

                // add into control
                Controls.Add(field[i]);
            }

            // private init
            Name = "IPAddress";
            Size = new Size(backgroundNormal.Width, backgroundNormal.Height);
			
            MouseEnter += new EventHandler(mouseEnterHandler);
            MouseLeave += new EventHandler(mouseLeaveHandler);
            MouseDown += new MouseEventHandler(mouseDownHandler);
            MouseUp += new MouseEventHandler(mouseUpHandler);
        }

        /// <summary>
        /// get the field index
        /// </summary>
        /// <param name="fieldP"></param>
        /// <returns>-1 if not fouund. other value if found.</returns>
        private int fieldIndex(FieldControl fieldP)
        {
            int i = 0;
            for (; i < field.Length; ++i)
            {
                // Fields are matched by their Name, "field0" to "field3", which
                // InitializeComponent sets.
                if (field[i].Name.Equals(fieldP.Name))
                    break;
            }

            if (i == field.Length)
            {
                return -1;
            }

            return i;
        }

        /// <summary>
        /// Send focus to other field.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="direction">next/prev direction</param>
        /// <param name="selectionType">selection of the focused field. none/all/partial</param>
        /// <returns>handled or not</returns>
        private bool focusChangedHandler(object sender, FocusChangedDirection direction, SelectionType selectionType)
        {
            // set a pointer to item that we want to focus
            int index = fieldIndex(sender as FieldControl);
            if (index < 0)
            {
                return false;
            }

            // send event to external
            if (FieldChangedEvent != null)
            {
                if (field[index].TextLength > 0)
                    FieldChangedEvent(this, index, field[index].Text);
            }

            // check the direction to ensure the index is out of range
            if ((direction == FocusChangedDirection.Next && index == field.Length - 1) ||
                (direction == FocusChangedDirection.Previous && index == 0))
            {
                // propagate to the outer handler
                return false;
            }

            // focus the item and send the event
            FieldControl nextField = field[direction == FocusChangedDirection.Next ? ++index : --index];
            nextField.Focus();

            // check selection of the field to check selection state
            if (selectionType == SelectionType.All)
            {
                nextField.SelectionStart = 0;
                nextField.SelectionLength = nextField.TextLength;
            }
            else
            {
                // NOTE: virtual key's next input will overwrite the old input
                if (direction == FocusChangedDirection.Next)
                {
                    // select begint (hide text needs this work)
                    nextField.SelectionStart = 0;
                }
                else
                {
                    // delete last char
                    if (selectionType == SelectionType.Delete)
                    {
                        // After a backward delete, the last character of the previous field is
                        // removed before the cursor is placed at its end.
                        if (nextField.TextLength > 0)
                        {
                            nextField.Text = nextField.Text.Remove(nextField.TextLength - 1, 1);
                        }
                    }

                    // temp move cursor to end
                    nextField.SelectionStart = nextField.TextLength;
                }
            }

            return true;
        }

        /// <summary>
        /// mouse up, the mouse is up!
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mouseUpHandler(object sender, MouseEventArgs e)
        {
            state = States.Normal;
            Invalidate();
        }

        /// <summary>
        /// mouse down. the mouse is pressed!
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mouseDownHandler(object sender, MouseEventArgs e)
        {
            state = States.Pressed;
            Invalidate();
        }

        /// <summary>
        /// mouse leave, the mouse point is out of controll's bounds now
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mouseLeaveHandler(object sender, EventArgs e)
        {
            // Leaving any field or the control itself returns the control to Normal, even while
            // the mouse button is still held.
            state = States.Normal;
            Invalidate();
        }

        /// <summary>
        /// mouse enter, the mouse is over the controll 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mouseEnterHandler(object sender, EventArgs e)
        {
            state = States.Hovered;
            Invalidate();
        }

        /// <summary>
        /// OnPaint, the background changed by the state
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Nothing is drawn while the control is hidden.
            if (!Visible)
                return;

            // select a background defined by state
            Bitmap bmp = null;
            switch (state)
            {
                // The Disabled state is never set by the handlers here, so only the other three
                // backgrounds are chosen by mouse activity.
                case States.Normal: bmp = IPAddress.backgroundNormal; break;
                case States.Pressed: bmp = IPAddress.backgroundPressed; break;
                case States.Hovered: bmp = IPAddress.backgroundHovered; break;
                case States.Disabled: bmp = IPAddress.backgroundDisabled; break;
            }
            if (bmp != null)
                e.Graphics.DrawImage(bmp, 0, 0, bmp.Width, bmp.Height);
        }

        /// <summary>
        /// OnSizeChanged
        /// </summary>
        /// <param name="e"></param>
        protected override void OnSizeChanged(EventArgs e)
        {
            // use fixed size of background
            Size = new Size(backgroundNormal.Width, backgroundNormal.Height);
        }

        /// <summary>
        /// onfocus. set it to first field
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            // restore the default
            state = States.Normal;

            // set field focus
            SetFieldFocus(0);
        }
        #endregion
    }
}
