/*
 * Draws a panel framed by skin images and notifies a parent TabControl when TabName changes. The
 * images are static bitmaps shared by all pages and pre-rendered on first use. Each paint composes
 * the back color and the images into a per-instance off-screen bitmap, then copies it to the
 * screen in one draw. Resizing enforces a minimum size taken from the corner images and drops the
 * off-screen bitmap, so the next paint rebuilds it at the new size. TabPageCollection is a typed
 * list of pages kept in CollectionBase's inner list.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Alririo.Empowering.Windows.Forms
{
	/// <summary>
	/// A page hosted by TabControl.
	/// </summary>
    [ToolboxItem(false)]
    public class TabPage : Panel
    {
        /// <summary>
        /// Backing field for TabName; null until first set.
        /// </summary>
        private string tabName;

        /// <summary>
        /// Gets or sets the name of the tab which will be displayed by 
        /// TabPage
        /// </summary>
        [Localizable(true), Category("AlririoEmpowering"), Description("Name of the tab which will be displayed by TabPage.")]
        public string TabName
        {
            get
            {
                return tabName;
            }

            set
            {
                tabName = value;

                // The parent is notified only when its exact runtime type is TabControl, so a
                // derived tab control or any other parent gets no update call.
                if (this.Parent != null && this.Parent.GetType() == typeof(TabControl))
                {
                    ((TabControl)(this.Parent)).updateTab();
                }
            }
        }

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Lazy static cache: the first access of BottomImg pre-renders the resource once, and
        /// every TabPage reuses the same Bitmap afterwards. LB, LM, RB and RM below follow the same
        /// pattern.
        /// </summary>
        private static Bitmap bottomImg = null;
        private static Bitmap BottomImg
        {
            get
            {
                if (bottomImg == null)
                {
                    bottomImg = Alririo.Empowering.DrawingTools.Drawing.preRender(TabControlRes.Bottom);
                }
                return bottomImg;
            }
        }

        private static Bitmap lB = null;
        private static Bitmap LB
        {
            get
            {
                if (lB == null)
                {
                    lB = Alririo.Empowering.DrawingTools.Drawing.preRender(TabControlRes.LB);
                }

                return lB;
            }
        }

        private static Bitmap lM = null;
        private static Bitmap LM
        {
            get
            {
                if (lM == null)
                {
                    lM = Alririo.Empowering.DrawingTools.Drawing.preRender(TabControlRes.LM);
                }

                return lM;
            }
        }

        private static Bitmap rB = null;
        private static Bitmap RB
        {
            get
            {
                if (rB == null)
                {
                    rB = Alririo.Empowering.DrawingTools.Drawing.preRender(TabControlRes.RB);
                }

                return rB;
            }
        }


        private static Bitmap rM = null;
        private static Bitmap RM
        {
            get
            {
                if (rM == null)
                {
                    rM = Alririo.Empowering.DrawingTools.Drawing.preRender(TabControlRes.RM);
                }
                return rM;
            }
        }


        //this bitmap has the whole pic of the tab control base
        //We use this bitmap to avoid flash.
        private Bitmap offScreenBmp = null;

        public TabPage()
        {
            // InitializeComponent must run first because it creates the components container that
            // Dispose releases.
            InitializeComponent();

            // Only the starting color: OnPaint fills the interior with the current BackColor on
            // every paint, so a later change by the user still shows.
            this.BackColor = Common.AppearanceChange != Common.ModelEnum.Aspire ? Color.FromArgb(194, 207, 218) : Color.FromArgb(255, 255, 255);
            this.Font = new System.Drawing.Font("Arial", 12, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);

            // UserPaint and AllPaintingInWmPaint route all drawing through OnPaint without a
            // separate background erase. Together with the off-screen bitmap, each frame reaches
            // the screen in a single DrawImage.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.Selectable, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // A hidden page paints nothing and does not allocate the off-screen bitmap yet.
            if (!this.Visible) return;

            if (offScreenBmp == null)
            {
                // Sized to the control at creation; OnSizeChanged sets the field back to null so a
                // stale size is never reused.
                offScreenBmp = new Bitmap(this.Width, this.Height);

            }

            Graphics offScreenGrp = Graphics.FromImage(offScreenBmp);

            //For users may change the backcolor of the tab control.
            Rectangle newRect = new Rectangle(LM.Width, 0, this.Width - LM.Width - RM.Width, this.Height - BottomImg.Height);
            try
            {
                // Interior between the side strips and above the bottom strip; e.g. a 400x300 page
                // with 5-pixel-wide side images and a 6-pixel bottom image gets a fill at x=5,
                // width 390, height 294. An ExternalException from GDI+ here is ignored and
                // painting continues.
                offScreenGrp.FillRectangle(new SolidBrush(this.BackColor), newRect);
            }
            catch (System.Runtime.InteropServices.ExternalException extexp)
            {

            }


            //Paint LB

            Image img = null;

            img = LB;

            // The left-bottom corner image sits with its bottom edge on the control's bottom edge,
            // at x=0.
            offScreenGrp.DrawImage(img, 0, this.Height - img.Height, img.Width, img.Height);

            //Paint LM

            img = LM;
            // The left strip runs from the top down to where the corner image begins, so the two
            // meet without overlap.
            newRect = new Rectangle(0, 0, img.Width, this.Height - LB.Height);
            TextureBrush images = new TextureBrush(img, WrapMode.Tile);
            // Moves the tile origin to the rectangle's top-left, so the pattern starts at the
            // strip edge instead of the Graphics origin.
            images.TranslateTransform(newRect.X, newRect.Y);
            try
            {
                offScreenGrp.FillRectangle(images, newRect);
            }
            catch (System.Runtime.InteropServices.ExternalException extexp)
            {

            }



            //Paint RB

            img = RB;

            // Mirrors the left-bottom corner at the right edge.
            offScreenGrp.DrawImage(img,
                this.Width - img.Width,
                this.Height - img.Height,
                img.Width, img.Height);


            //Paint RM

            img = RM;
            newRect = new Rectangle(this.Width - img.Width, 0, img.Width,
                this.Height - RB.Height);
            images = new TextureBrush(img, WrapMode.Tile);
            images.TranslateTransform(newRect.X, newRect.Y);
            try
            {
                offScreenGrp.FillRectangle(images, newRect);
            }
            catch (System.Runtime.InteropServices.ExternalException extexp)
            {

            }

            //Paint Bottom
            img = BottomImg;
            // The bottom strip spans only the gap between the two corner images, tiled
            // horizontally from the left corner's right edge.
            newRect = new Rectangle(LB.Width, this.Height - img.Height,
                this.Width - LB.Width - RB.Width, img.Height);
            images = new TextureBrush(img, WrapMode.Tile);
            images.TranslateTransform(newRect.X, newRect.Y);
            try
            {
                offScreenGrp.FillRectangle(images, newRect);
            }
            catch (System.Runtime.InteropServices.ExternalException extexp)
            {

            }

            try
            {
                // A failure copying to the screen is not ignored like the fills above; it is
                // rethrown as a Win32Exception carrying the last Win32 error code.
                e.Graphics.DrawImage(offScreenBmp, 0, 0);
            }
            catch (System.Runtime.InteropServices.ExternalException extexp)
            {
                throw new Win32Exception(Marshal.GetLastWin32Error());
            }

            images.Dispose();
            offScreenGrp.Dispose();

            // After the page is drawn, direct children whose exact type is ListView or ListBox are
            // refreshed. They are also sent WM_NCPAINT, so their non-client area (borders, scroll
            // bars) repaints over the page.
            foreach (Control c in this.Controls)
            {

                if (c.GetType().Equals(typeof(ListView)) || c.GetType().Equals(typeof(System.Windows.Forms.ListView)))
                {
                    c.Refresh();
                    WIN32.SendMessage(c.Handle, WM_NCPAINT, IntPtr.Zero, IntPtr.Zero);
                }
                else if (c.GetType().Equals(typeof(ListBox)) || c.GetType().Equals(typeof(System.Windows.Forms.ListBox)))
                {
                    c.Refresh();
                    WIN32.SendMessage(c.Handle, WM_NCPAINT, IntPtr.Zero, IntPtr.Zero);
                }
            }
        }


        /// <summary>
        /// Win32 message that asks a window to paint its non-client frame.
        /// </summary>
        const int WM_NCPAINT = 0x0085;


        /// <summary>
        /// Enforce the minimum size and drop the off-screen bitmap when the page is sized.
        /// </summary>
        protected override void OnSizeChanged(System.EventArgs e)
        {
            // Setting Width or Height here raises SizeChanged again; the second pass passes both
            // checks. E.g. corners 8 and 10 pixels wide force a width of at least 18.
            if (this.Width < LB.Width + RB.Width) this.Width = LB.Width + RB.Width;
            if (this.Height < (LB.Height > RB.Height ? LB.Height : RB.Height))
            {
                this.Height = LB.Height > RB.Height ? LB.Height : RB.Height;
            }
            // Releases the old buffer so the next OnPaint allocates one matching the new size.
            if (offScreenBmp != null)
            {
                offScreenBmp.Dispose();
                offScreenBmp = null;
            }
            base.OnSizeChanged(e);
        }



        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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

        public void SetFocus()
        {
            // With a null start control, forward order, tab stops only, nested children and
            // wrapping, this focuses the first tab-stop descendant in tab order.
            this.SelectNextControl(null, true, true, true, true);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }

    /// <summary>
    /// Every method below goes straight to InnerList, so CollectionBase's OnInsert, OnRemove and
    /// OnSet hooks are not raised.
    /// </summary>
    public class TabPageCollection : System.Collections.CollectionBase
    {
        public TabPage this[int index]
        {
            get { return (TabPage)(InnerList[index]); }
            set { InnerList[index] = value; }
        }

        /// <summary>
        /// Returns the zero-based index at which the page was appended.
        /// </summary>
        public int Add(TabPage item)
        {
            return InnerList.Add(item);
        }

        /// <summary>
        /// Appends the pages in array order; a null array throws from the underlying list.
        /// </summary>
        public void AddRange(TabPage[] items)
        {
            InnerList.AddRange(items);
        }

        public bool Contains(TabPage item)
        {
            return InnerList.Contains(item);
        }

        public void CopyTo(TabPage[] array, int index)
        {
            InnerList.CopyTo(array, index);
        }

        public int IndexOf(TabPage item)
        {
            return InnerList.IndexOf(item);
        }

        public void Insert(int index, TabPage item)
        {
            InnerList.Insert(index, item);
        }

        /// <summary>
        /// Removing a page that is not in the list leaves the list unchanged and does not throw.
        /// </summary>
        public void Remove(TabPage item)
        {
            InnerList.Remove(item);
        }
    }
}
