using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Alririo.Empowering.DrawingTools;
using Alririo.Empowering.Windows.Forms.Cache;

namespace Alririo.Empowering.Windows.Forms
{
    /// <summary>
    /// A list view whose column headers are drawn from the theme images. ColumnSplitter shows the
    /// splitter line between headers and lets the user drag column widths.
    /// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.ListView))]
    public class ListView : System.Windows.Forms.ListView
    {
        private bool columnSplitter = false;
        private static Bitmap headerL = null;
        private static Bitmap headerM = null;
        private static Bitmap headerR = null;
        private static Bitmap headerLine = null;

        public ListView()
        {
            base.Font = new Font("Arial", 12, FontStyle.Regular, GraphicsUnit.Pixel);
            this.OwnerDraw = true;
        }

        [Category("AlririoEmpowering"), DefaultValue(false)]
        public bool ColumnSplitter
        {
            get { return columnSplitter; }
            set
            {
                columnSplitter = value;
                this.Invalidate();
            }
        }

        private static void LoadHeaderImages()
        {
            if (headerM == null)
            {
                headerL = Drawing.preRender(Resources.ListView.ListViewHeaderL);
                headerR = Drawing.preRender(Resources.ListView.ListViewHeaderR);
                headerLine = Drawing.preRender(Resources.ListView.ListViewHeaderLine);
                headerM = Drawing.preRender(Resources.ListView.ListViewHeaderM);
            }
        }

        protected override void OnColumnWidthChanging(ColumnWidthChangingEventArgs e)
        {
            // Without splitters the columns keep the widths the code gave them.
            if (!columnSplitter)
            {
                e.Cancel = true;
                e.NewWidth = this.Columns[e.ColumnIndex].Width;
            }
            base.OnColumnWidthChanging(e);
        }

        protected override void OnDrawColumnHeader(DrawListViewColumnHeaderEventArgs e)
        {
            LoadHeaderImages();
            Rectangle r = e.Bounds;
            Drawing.DrawTexture(e.Graphics, r, headerM);
            if (e.ColumnIndex == 0)
                e.Graphics.DrawImage(headerL, r.Left, r.Top, headerL.Width, r.Height);
            if (e.ColumnIndex == this.Columns.Count - 1)
                e.Graphics.DrawImage(headerR, r.Right - headerR.Width, r.Top, headerR.Width, r.Height);
            else if (columnSplitter)
                e.Graphics.DrawImage(headerLine, r.Right - headerLine.Width, r.Top, headerLine.Width, r.Height);

            StringFormat format = Drawing.GetStringFormat(ContentAlignment.MiddleLeft);
            format.Trimming = StringTrimming.EllipsisCharacter;
            format.FormatFlags |= StringFormatFlags.NoWrap;
            SolidBrush brush = AllocatorSingleton.GetSolidBrush(this.ForeColor);
            Rectangle textRect = new Rectangle(r.Left + 4, r.Top, r.Width - 8, r.Height);
            e.Graphics.DrawString(e.Header.Text, this.Font, brush, textRect, format);
            format.Dispose();
            AllocatorSingleton.ReturnSolidBrush(brush);
        }

        protected override void OnDrawItem(DrawListViewItemEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawItem(e);
        }

        protected override void OnDrawSubItem(DrawListViewSubItemEventArgs e)
        {
            e.DrawDefault = true;
            base.OnDrawSubItem(e);
        }
    }
}
