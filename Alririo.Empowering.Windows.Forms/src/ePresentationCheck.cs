using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;

namespace Alririo.Empowering.Windows.Forms
{
    /// <summary>
    /// Microsoft PowerPoint like presentation check
    /// We can set PwerPoint presentation check image in normal status, mouse on status and disable status
    /// Use NormalImage get and set property to change the normal check image
    /// Use EnterImage get and set property to change the mouse on check image
    /// Use DisableImage get and set property to change the disable check image
    /// </summary>
    [Obsolete("Any One using this?, will remove in next release", false)]
    public class ePresentationCheck : System.Windows.Forms.CheckBox
    {
        /// <summary>
        /// Mouse status of check box
        /// </summary>
        public AlririoButtonState m_status = AlririoButtonState.NORMAL;

        /// <summary>
        /// Check Box Button Status
        /// </summary>
        public enum AlririoButtonState : int
        {
            /// <summary>
            ///  normal status
            /// </summary>
            NORMAL = 0x0,
            /// <summary>
            ///  mouse on status
            /// </summary>
            ENTER = 0x1,
        }

        private Bitmap m_bmNormal = null;
		
		/// <summary>
		/// Presentation Check Box Normal Status Image
        /// Use this get and set property to change the normal check image
		/// </summary>
		[Category("AlririoEmpowering")]
		public Bitmap NormalImage {
			get { return m_bmNormal; }
			set {
				m_bmNormal = value;
				// Setting a normal image resizes the control to that image's size. A null image
				// leaves the size as it is.
				if(m_bmNormal != null && 
				   (this.Size.Width != m_bmNormal.Width || 
				    this.Size.Height != m_bmNormal.Height)) {
					this.Size = new Size(m_bmNormal.Width, m_bmNormal.Height);
				}
				this.Invalidate();
			}
		}
        private Bitmap m_bmEnter = null;
		
		/// <summary>
		/// Presentation Check Box Enter Status Image
		/// </summary>
		[Category("AlririoEmpowering")]
		public Bitmap EnterImage {
			get { return m_bmEnter; }
			set { 
				m_bmEnter = value;
				this.Invalidate();
			}
		}
        
        private Bitmap m_bmDisable = null;
		
		/// <summary>
		/// Presentation Check Box Disable Status Image
		/// </summary>
		[Category("AlririoEmpowering")]
		public Bitmap DisableImage {
			get { return m_bmDisable; }
			set { 
				m_bmDisable = value;
				this.Invalidate();
			}
		}

        /// <summary>
        /// Offset where the check mark is drawn, in client pixels and at the mark's own size.
        /// </summary>
        private Point m_posChecked = new Point(6,5);
        /// <summary>
        /// Constructor
        /// </summary>
        public ePresentationCheck()
        {
            // Enter and Leave fire on keyboard focus changes, not on mouse hover. The ENTER look
            // therefore follows focus.
            this.Enter +=new EventHandler(ePresentationCheck_Enter);
            this.Leave +=new EventHandler(ePresentationCheck_Leave);
        }
        
        private void ePresentationCheck_Enter(object sender, EventArgs e)
        {
            m_status = AlririoButtonState.ENTER;
            this.Invalidate();
        }
        private void ePresentationCheck_Leave(object sender, EventArgs e)
        {
            m_status = AlririoButtonState.NORMAL;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs pea)
        {
            // Falls back to the normal image when there is no image for the current state. If that
            // is also null, no background is drawn.
            Bitmap bm = m_bmNormal;
            Rectangle rc;
            if(this.Enabled)
            {
                if (m_status == AlririoButtonState.ENTER && m_bmEnter != null)
                    bm = m_bmEnter;
            }
            else
            {
                if (m_bmDisable != null)
                    bm = m_bmDisable;
            }
            if (bm != null)
            {
                // Stretched to the whole client area, so the image is scaled if the size was
                // changed after NormalImage was set.
                pea.Graphics.DrawImage(bm, this.ClientRectangle);
            }
            // The check mark is drawn on top of the background whenever Checked is true, even when
            // the control is disabled.
            if (Alririo.Empowering.Windows.Forms.Resources.ePresentationCheck.CHECK != null && Checked)
            {
                bm = Alririo.Empowering.Windows.Forms.Resources.ePresentationCheck.CHECK;
                rc = new Rectangle(m_posChecked.X,m_posChecked.Y,bm.Width,bm.Height);
                pea.Graphics.DrawImage(bm, rc);
            }
        }

    }
}
