/*
 * Extends ImageButton with a hover popup. When the pointer rests on the button and both
 * ExpandImage and NameImage are set, the button hides itself, shows an AmazingForm centred on its
 * screen position, and becomes visible again when that form closes. A WinForms timer can cycle the
 * bitmaps of the ImageBrowser list into the popup's CenterImage every AnimationInterval
 * milliseconds while the popup is visible. Setters for the images and the tooltip push new values
 * to an open, visible popup at once, while AnimationType and ShowAnimation are read only when the
 * popup is created. Internal Invoke methods let other types in the assembly raise this button's
 * click, drag and mouse events.
 */
namespace Alririo.Empowering.Windows.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class AmazingButton : ImageButton
    {
        private Bitmap m_bmExpandImage = null;
        private Bitmap m_bmNameImage = null;
        private bool m_bAnimation = false;
        private AnimationStyle m_enumAnimationType = AnimationStyle.EXPAND;
        private string m_strTooltips = "";
        /// <summary>
        /// The popup shown on hover. Only one is kept: a new hover disposes the previous popup
        /// before creating another. It stays null until the first hover that has both images set.
        /// </summary>
        private AmazingForm m_frmAmazing = null;
        private AlphaImageList m_lstExpandImage = null;
        private Cursor m_cursor = null;
        /// <summary>
        /// Drives the image cycling. It ticks every 50 ms unless AnimationInterval changes that,
        /// and it is disposed together with the button.
        /// </summary>
        private System.Windows.Forms.Timer m_timerImage = new System.Windows.Forms.Timer();
        /// <summary>
        /// Position in m_lstExpandImage of the image last sent to the popup. It is reset to 0
        /// whenever cycling starts or stops.
        /// </summary>
        private int m_nImageIndex = 0;
        /// <summary>
        /// When false, OnPaint and OnPaintBackground draw nothing. It is cleared while the popup
        /// stands in for the button and set again when the popup closes.
        /// </summary>
        private bool m_bShow = true;

        public AmazingButton()
        {
            base.MouseHover += new EventHandler(this.AmazingButton_MouseHover);
            this.m_timerImage.Interval = 50;
            this.m_timerImage.Tick += new EventHandler(this.m_timerImage_Tick);
            base.Disposed += new EventHandler(this.AmazingButton_Disposed);
        }

        /// <summary>
        /// Stops a running timer, then disposes it along with the button.
        /// </summary>
        private void AmazingButton_Disposed(object sender, EventArgs e)
        {
            if (this.m_timerImage.Enabled)
            {
                this.m_timerImage.Stop();
            }
            this.m_timerImage.Dispose();
        }

        private void AmazingButton_MouseHover(object sender, EventArgs e)
        {
            // Screen position of the button's centre, passed to the popup. For example, a 40x20
            // button at screen (100, 200) gives (120, 210).
            Point point = base.PointToScreen(new Point(base.Width / 2, base.Height / 2));
            // Nothing happens unless both ExpandImage and NameImage are set.
            if ((this.m_bmExpandImage != null) && (this.m_bmNameImage != null))
            {
                if (this.m_frmAmazing != null)
                {
                    this.m_frmAmazing.Dispose();
                    this.m_frmAmazing = null;
                }
                this.m_frmAmazing = new AmazingForm(point, this.m_bmExpandImage, this.m_bmNameImage, this.m_strTooltips, null, null);
                this.m_frmAmazing.m_enumAnimationType = this.m_enumAnimationType;
                this.m_frmAmazing.AllowDrop = base.AllowDrop;
                // The owner is the form hosting this button, or null if there is none. TopMost
                // below is copied only when an owner exists.
                this.m_frmAmazing.Owner = base.FindForm();
                this.m_frmAmazing.caller = this;
                this.m_frmAmazing.m_bAnimation = this.m_bAnimation;
                // Subscribed before Show, so the button becomes visible again whenever this popup
                // closes.
                this.m_frmAmazing.Closing += new System.ComponentModel.CancelEventHandler(this.m_frmAmazing_Closing);
                // Cycling starts only if ImageBrowser holds at least one image.
                this.StartImageBrowsing();
                // The button hides and stops painting while the popup is shown in its place.
                // m_frmAmazing_Closing restores both.
                this.m_bShow = false;
                base.Visible = false;
                base.Invalidate();
                this.m_frmAmazing.Show();
                if (this.m_frmAmazing.Owner != null)
                {
                    this.m_frmAmazing.TopMost = this.m_frmAmazing.Owner.TopMost;
                }
                this.m_frmAmazing.BringToFront();
            }
        }

        /// <summary>
        /// These internal wrappers call the protected event raisers, so other types in this
        /// assembly can make this button's handlers fire as if the input had reached it.
        /// </summary>
        internal void InvokeClick()
        {
            base.OnClick(new EventArgs());
        }

        internal void InvokeDragDrop(DragEventArgs e)
        {
            this.OnDragDrop(e);
        }

        internal void InvokeGiveFeedback(GiveFeedbackEventArgs gtbevent)
        {
            this.OnGiveFeedback(gtbevent);
        }

        internal void InvokeMouseDown(MouseEventArgs epa)
        {
            this.OnMouseDown(epa);
        }

        internal void InvokeMouseMove(MouseEventArgs mpa)
        {
            this.OnMouseMove(mpa);
        }

        internal void InvokeMouseUp(MouseEventArgs epa)
        {
            this.OnMouseUp(epa);
        }

        private void m_frmAmazing_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Restores visibility and painting. Refresh repaints at once instead of waiting for
            // the next paint message.
            base.Visible = true;
            this.m_bShow = true;
            this.Refresh();
        }

        private void m_timerImage_Tick(object sender, EventArgs e)
        {
            // Without a list, the index is reset and the timer stops itself.
            if (this.m_lstExpandImage == null)
            {
                this.m_nImageIndex = 0;
                if (this.m_timerImage.Enabled)
                {
                    this.m_timerImage.Stop();
                }
                return;
            }
            // Advances and wraps the index. With 3 images it runs 1, 2, 0, 1, so the first tick
            // after StartImageBrowsing shows the second image.
            this.m_nImageIndex++;
            if (this.m_nImageIndex >= this.m_lstExpandImage.Count)
            {
                this.m_nImageIndex = 0;
            }
            // Only a live, visible popup receives frames. Otherwise cycling ends and the index
            // returns to 0.
            if ((this.m_frmAmazing != null) && (!this.m_frmAmazing.Disposing && (this.m_frmAmazing.Visible && (this.m_lstExpandImage.Count > 0))))
            {
                object obj2 = this.m_lstExpandImage[this.m_nImageIndex];
                // Items that are not a Bitmap are not shown, but they still use up a tick.
                Bitmap expandImage = obj2 as Bitmap;
                if (expandImage != null)
                {
                    this.m_frmAmazing.CenterImage = expandImage;
                }
            }
            else
            {
                this.m_nImageIndex = 0;
                if (this.m_timerImage.Enabled)
                {
                    this.m_timerImage.Stop();
                }
            }
        }

        /// <summary>
        /// Paints nothing while the popup stands in for the button.
        /// </summary>
        protected override void OnPaint(PaintEventArgs epa)
        {
            if (this.m_bShow)
            {
                base.OnPaint(epa);
            }
        }

        protected override void OnPaintBackground(PaintEventArgs epa)
        {
            if (this.m_bShow)
            {
                base.OnPaintBackground(epa);
            }
        }

        /// <summary>
        /// Restarts from index 0 only if ImageBrowser has at least one image. A timer that is
        /// already running is left running.
        /// </summary>
        public void StartImageBrowsing()
        {
            if ((this.m_lstExpandImage != null) && (this.m_lstExpandImage.Count > 0))
            {
                this.m_nImageIndex = 0;
                if (!this.m_timerImage.Enabled)
                {
                    this.m_timerImage.Start();
                }
            }
        }

        /// <summary>
        /// Ends cycling and puts the static ExpandImage back into a visible popup.
        /// </summary>
        public void StopImageBrowsing()
        {
            this.m_nImageIndex = 0;
            if (this.m_timerImage.Enabled)
            {
                this.m_timerImage.Stop();
            }
            if ((this.m_frmAmazing != null) && !this.m_frmAmazing.Disposing && this.m_frmAmazing.Visible)
            {
                this.m_frmAmazing.CenterImage = this.m_bmExpandImage;
            }
        }

        public System.Windows.Forms.Cursor DragCursor
        {
            get => 
                this.m_cursor;
            set
            {
                this.m_cursor = value;
            }
        }

        public AlphaImageList ImageBrowser
        {
            get => 
                this.m_lstExpandImage;
            set
            {
                // Only a null list stops the timer here. A non-empty list restarts cycling through
                // StartImageBrowsing below, and with an empty list the next tick stops the timer.
                if ((value == null) && this.m_timerImage.Enabled)
                {
                    this.m_timerImage.Stop();
                }
                // A visible popup goes back to the static ExpandImage before the list is swapped.
                if ((this.m_frmAmazing != null) && (!this.m_frmAmazing.IsDisposed && this.m_frmAmazing.Visible))
                {
                    this.m_frmAmazing.CenterImage = this.m_bmExpandImage;
                }
                this.m_lstExpandImage = value;
                this.StartImageBrowsing();
            }
        }

        /// <summary>
        /// Copied into the popup only when it is created on hover, so changing this later does not
        /// affect a popup that is already open.
        /// </summary>
        [Category("AlririoEmpowering")]
        public AnimationStyle AnimationType
        {
            get => 
                this.m_enumAnimationType;
            set
            {
                this.m_enumAnimationType = value;
            }
        }

        [Category("AlririoEmpowering")]
        public int AnimationInterval
        {
            get => 
                this.m_timerImage.Interval;
            set
            {
                // Keeps the running state: a running timer is stopped, given the new interval and
                // started again, while a stopped timer stays stopped.
                bool enabled = this.m_timerImage.Enabled;
                if (enabled)
                {
                    this.m_timerImage.Stop();
                }
                this.m_timerImage.Interval = value;
                if (enabled)
                {
                    this.m_timerImage.Start();
                }
            }
        }

        /// <summary>
        /// Like AnimationType, this is read only when a popup is created.
        /// </summary>
        [Category("AlririoEmpowering")]
        public bool ShowAnimation
        {
            get => 
                this.m_bAnimation;
            set
            {
                this.m_bAnimation = value;
            }
        }

        [Category("AlririoEmpowering")]
        public Bitmap ExpandImage
        {
            get => 
                this.m_bmExpandImage;
            set
            {
                // A visible popup shows the new image at once. Otherwise the image is used on the
                // next hover.
                if ((this.m_frmAmazing != null) && !this.m_frmAmazing.IsDisposed && this.m_frmAmazing.Visible)
                {
                    this.m_frmAmazing.CenterImage = value;
                }
                this.m_bmExpandImage = value;
            }
        }

        [Category("AlririoEmpowering")]
        public Bitmap NameImage
        {
            get => 
                this.m_bmNameImage;
            set
            {
                // A visible popup shows the new name image at once. Otherwise it is used on the
                // next hover.
                if ((this.m_frmAmazing != null) && !this.m_frmAmazing.IsDisposed && this.m_frmAmazing.Visible)
                {
                    this.m_frmAmazing.AppNameImage = value;
                }
                this.m_bmNameImage = value;
            }
        }

        [Category("AlririoEmpowering"), Localizable(true)]
        public string Tooltip
        {
            get => 
                this.m_strTooltips;
            set
            {
                // Unchanged values are ignored. A changed value is also pushed to a visible popup.
                if (this.m_strTooltips != value)
                {
                    if ((this.m_frmAmazing != null) && !this.m_frmAmazing.IsDisposed && this.m_frmAmazing.Visible)
                    {
                        this.m_frmAmazing.Tooltips = value;
                    }
                    this.m_strTooltips = value;
                }
            }
        }

        /// <summary>
        /// Selected through AnimationType and handed to the popup's m_enumAnimationType when the
        /// popup is created.
        /// </summary>
        public enum AnimationStyle
        {
            EXPAND,
            FLOW
        }
    }
}
