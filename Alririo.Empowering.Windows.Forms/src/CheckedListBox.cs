using System;
using System.Windows.Forms;
using System.Drawing;
using Alririo.Empowering.DrawingTools;
using Alririo.Empowering.Windows.Forms.Cache;

namespace Alririo.Empowering.Windows.Forms
{
    /// <summary>
    /// A checked list box whose items show the check box images of the theme.
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.CheckedListBox))]
    public class CheckedListBox : System.Windows.Forms.CheckedListBox
    {
        private static Bitmap checkedImage = null;
        private static Bitmap uncheckedImage = null;
        private int textOffset = 4;

        private static Bitmap CheckedImage
        {
            get
            {
                if (checkedImage == null)
                    checkedImage = Drawing.preRender(Common.AppearanceChange != Common.ModelEnum.Aspire ? CheckedListBoxRes.CheckBoxCheckedN : CheckedListBoxRes.CheckBoxCheckedN1);
                return checkedImage;
            }
        }

        private static Bitmap UncheckedImage
        {
            get
            {
                if (uncheckedImage == null)
                    uncheckedImage = Drawing.preRender(Common.AppearanceChange != Common.ModelEnum.Aspire ? CheckedListBoxRes.CheckBoxUncheckedN : CheckedListBoxRes.CheckBoxUncheckedN1);
                return uncheckedImage;
            }
        }

        public CheckedListBox()
        {
            base.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            this.BorderStyle = BorderStyle.None;
            this.ItemHeight = Math.Max(this.Font.Height, CheckedImage.Height) + 2;
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= this.Items.Count)
                return;

            SolidBrush backBrush = AllocatorSingleton.GetSolidBrush(this.BackColor);
            e.Graphics.FillRectangle(backBrush, e.Bounds);
            AllocatorSingleton.ReturnSolidBrush(backBrush);

            Bitmap image = this.GetItemChecked(e.Index) ? CheckedImage : UncheckedImage;
            e.Graphics.DrawImage(image, e.Bounds.Left, e.Bounds.Top + (e.Bounds.Height - image.Height) / 2, image.Width, image.Height);

            StringFormat format = Drawing.GetStringFormat(ContentAlignment.MiddleLeft);
            SolidBrush textBrush = AllocatorSingleton.GetSolidBrush(this.Enabled ? this.ForeColor : SystemColors.GrayText);
            Rectangle textRect = new Rectangle(e.Bounds.Left + image.Width + textOffset, e.Bounds.Top, e.Bounds.Width - image.Width - textOffset, e.Bounds.Height);
            e.Graphics.DrawString(this.GetItemText(this.Items[e.Index]), this.Font, textBrush, textRect, format);
            format.Dispose();
            AllocatorSingleton.ReturnSolidBrush(textBrush);
        }
    }
}
