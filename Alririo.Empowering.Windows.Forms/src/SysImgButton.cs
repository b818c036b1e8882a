/*
 * A button that paints one of four bitmaps (normal, hover, pressed, disabled) from a resource set
 * picked by SysBtnType, instead of the standard button look. loadBitmap swaps the bitmap set and,
 * unless stretching is allowed, locks the button's size to the normal bitmap, a rule that
 * Strechable and OnSizeChanged also enforce. The mouse handlers move m_stateWnd between NORMAL,
 * HOVER and PRESS. Each change invalidates the button and calls InvalidParent, so a transparent
 * parent can repaint what shows behind it. OnPaint draws the bitmap for the current state, scaled
 * to the client rectangle.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Security.Permissions;

namespace Alririo.Empowering.Windows.Forms
{
    /// <summary>
    /// A button whose face is a system image chosen by the button type.
    /// </summary>
    public class SysImgButton : System.Windows.Forms.Button, IAlririoControl
    {
        /// <summary>Specifies the button type. This determines the system image displayed as the button face.</summary>
        public enum AlririoSysBtnType
        {
            /// <summary>Close <img src="Close.JPG"/></summary>
            TypeClose,
            /// <summary>Minimize <img src="Min.jpg" alt="" /></summary>
            TypeMin,
            /// <summary>Help <img src="Help.JPG" alt="" /></summary>
            TypeHelp,
            /// <summary>Combo <img src="Combo.jpg" alt="" /></summary>
            TypeCombo,
            /// <summary>Widget close <img src="Widget_Close.JPG"/></summary>
            TypeWidgetClose,
            /// <summary>Widget close v2 <img src="SI_Close_V2_N.jpg" alt="" /></summary>
            TypeWidgetCloseV2,
            /// <summary>EPDA Close<img src="EPDAClose.JPG"/></summary>
            TypeEPDAClose,
            /// <summary>EPDA Minimize <img src="EPDAMin.JPG"/></summary>
            TypeEPDAMin,
        };
        /// <summary>
        /// Visual state that OnPaint maps to a bitmap; being disabled is not a state here, and only
        /// NORMAL checks Enabled.
        /// </summary>
        enum AlririoButtonState
        {
            NORMAL, HOVER, PRESS
        };

        /// <summary> Specifies the system button type. </summary>
        [Category("AlririoEmpowering")]
        public AlririoSysBtnType SysBtnType
        {
            get { return m_nBtnType; }
            set
            {
                // Reloading the bitmaps can also resize the button when it is not stretchable, so
                // the repaint of self and parent comes after it.
                m_nBtnType = value;
                loadBitmap();
                this.Invalidate();
                this.InvalidParent();
            }
        }

        internal bool Strechable
        {
            get { return m_bStrechable; }
            set
            {
                // Turning stretching off snaps the size back to the normal bitmap at once; turning
                // it on keeps the current size until it is changed.
                m_bStrechable = value;
                if (!m_bStrechable && null != m_bmNormal && !this.Size.Equals(m_bmNormal.Size))
                    this.Size = m_bmNormal.Size;
            }
        }

        /// <summary>
        /// When true, OnPaint skips painting its own background, and InvalidParent asks a parent
        /// that implements IAlririoTransParent to repaint the area under the button.
        /// </summary>
        internal bool m_bInTrans = false;
        #region member variables
        private AlririoButtonState m_stateWnd;
        /// <summary>
        /// Set on a left press or when the pointer re-enters while captured, and cleared on click
        /// or when the pointer leaves while pressed; OnMouseMove reads it to decide whether
        /// re-entry should show PRESS again.
        /// </summary>
        private bool m_bCanClick;
        private AlririoSysBtnType m_nBtnType;

        //for system bitmap use.
        System.Drawing.Bitmap m_bmDisable = null;
        System.Drawing.Bitmap m_bmNormal = null;
        System.Drawing.Bitmap m_bmHover = null;
        System.Drawing.Bitmap m_bmPress = null;

        private bool m_bStrechable;
        #endregion
        #region Constructors
        /// <summary>
        /// Creates a new instance of the SysImgButton class and sets the default button type to help.
        /// </summary>
        public SysImgButton()
        {
            m_stateWnd = AlririoButtonState.NORMAL;
            // TypeHelp has no case of its own in loadBitmap and is served by the default branch.
            m_nBtnType = AlririoSysBtnType.TypeHelp;
            m_bStrechable = false;
            m_bCanClick = true;
            this.Text = "";
            this.TabStop = false;
            this.BackColor = System.Drawing.Color.Transparent;
            this.loadBitmap();
        }
        #endregion
        public void loadBitmap()
        {
            switch (m_nBtnType)
            {
                case AlririoSysBtnType.TypeClose:
                    m_bmNormal = Resources.SysImgButton.SysBtnClose_N;
                    m_bmPress = Resources.SysImgButton.SysBtnClose_P;
                    m_bmDisable = Resources.SysImgButton.SysBtnClose_D;
                    m_bmHover = Resources.SysImgButton.SysBtnClose_H;
                    break;
                case AlririoSysBtnType.TypeMin:
                    m_bmNormal = Resources.SysImgButton.SysBtnMin_N;
                    m_bmPress = Resources.SysImgButton.SysBtnMin_P;
                    m_bmDisable = Resources.SysImgButton.SysBtnMin_D;
                    m_bmHover = Resources.SysImgButton.SysBtnMin_H;
                    break;
                case AlririoSysBtnType.TypeCombo:
                    m_bmNormal = Resources.SysImgButton.SysComboBtn_N;
                    m_bmPress = Resources.SysImgButton.SysComboBtn_P;
                    m_bmDisable = Resources.SysImgButton.SysComboBtn_D;
                    m_bmHover = Resources.SysImgButton.SysComboBtn_H;
                    break;
                case AlririoSysBtnType.TypeWidgetClose:
                    m_bmNormal = Resources.SysImgButton.WidgetBtnClose_N;
                    m_bmPress = Resources.SysImgButton.WidgetBtnClose_P;
                    m_bmDisable = Resources.SysImgButton.WidgetBtnClose_D;
                    m_bmHover = Resources.SysImgButton.WidgetBtnClose_H;
                    break;
                // This set reuses the normal image for disabled and hover, so only the pressed
                // state looks different.
                case AlririoSysBtnType.TypeWidgetCloseV2:
                    m_bmNormal = Resources.SysImgButton.WidgetBtnCloseV2_N;
                    m_bmPress = Resources.SysImgButton.WidgetBtnCloseV2_P;
                    m_bmDisable = Resources.SysImgButton.WidgetBtnCloseV2_N;
                    m_bmHover = Resources.SysImgButton.WidgetBtnCloseV2_N;
                    break;

                case AlririoSysBtnType.TypeEPDAClose:
                    m_bmNormal = Resources.SysImgButton.EPDABtnClose_N;
                    m_bmPress = Resources.SysImgButton.EPDABtnClose_P;
                    m_bmDisable = Resources.SysImgButton.EPDABtnClose_D;
                    m_bmHover = Resources.SysImgButton.EPDABtnClose_H;
                    break;
                case AlririoSysBtnType.TypeEPDAMin:
                    m_bmNormal = Resources.SysImgButton.EPDABtnMin_N;
                    m_bmPress = Resources.SysImgButton.EPDABtnMin_P;
                    m_bmDisable = Resources.SysImgButton.EPDABtnMin_D;
                    m_bmHover = Resources.SysImgButton.EPDABtnMin_H;
                    break;
                // Covers TypeHelp and any value without an explicit case.
                default:
                    m_bmNormal = Resources.SysImgButton.SysBtnHelp_N;
                    m_bmPress = Resources.SysImgButton.SysBtnHelp_P;
                    m_bmDisable = Resources.SysImgButton.SysBtnHelp_D;
                    m_bmHover = Resources.SysImgButton.SysBtnHelp_H;
                    break;
            }
            // Assigning Size raises OnSizeChanged, whose size check then finds the sizes equal and
            // does not reassign.
            if (!m_bStrechable && m_bmNormal != null)
                this.Size = m_bmNormal.Size;

        }
        #region Events
        protected override void OnClick(EventArgs ea)
        {
            // Capture is released and m_bCanClick cleared before the state is picked;
            // MousePosition is in screen coordinates, so it is converted to client coordinates to
            // test whether the pointer still rests on the button.
            this.Capture = false;
            m_bCanClick = false;
            if (this.ClientRectangle.Contains(this.PointToClient(MousePosition)))
            {
                m_stateWnd = AlririoButtonState.HOVER;
            }
            else
            {
                m_stateWnd = AlririoButtonState.NORMAL;
            }
            this.Invalidate();
            this.InvalidParent();
            base.OnClick(ea);
        }

        protected override void OnMouseEnter(EventArgs ea)
        {
            base.OnMouseEnter(ea);
            m_stateWnd = AlririoButtonState.HOVER;
            this.Invalidate();
            this.InvalidParent();
        }
        protected override void OnMouseDown(MouseEventArgs mea)
        {
            base.OnMouseDown(mea);
            // Only the left button enters PRESS; other buttons still reach the base handler but
            // leave the image unchanged.
            if (mea.Button == MouseButtons.Left)
            {
                m_bCanClick = true;
                m_stateWnd = AlririoButtonState.PRESS;
                this.Invalidate();
                this.InvalidParent();
            }
        }
        protected override void OnMouseMove(MouseEventArgs mea)
        {
            base.OnMouseMove(mea);
            Rectangle rcClient = this.ClientRectangle;
            if (rcClient.Contains(mea.X, mea.Y))
            {
                // Re-entry during a drag: after a left press the pointer left the button (state
                // fell to HOVER, m_bCanClick false) while the button kept mouse capture, so coming
                // back in restores PRESS.
                if (m_stateWnd == AlririoButtonState.HOVER && Capture && !m_bCanClick)
                {
                    m_bCanClick = true;
                    m_stateWnd = AlririoButtonState.PRESS;
                    this.Invalidate();
                    this.InvalidParent();
                }
            }
            else
            {
                // Dragging out while pressed shows the hover image and clears m_bCanClick, which
                // is what lets the branch above detect re-entry.
                if (m_stateWnd == AlririoButtonState.PRESS)
                {
                    m_bCanClick = false;
                    m_stateWnd = AlririoButtonState.HOVER;
                    this.Invalidate();
                    this.InvalidParent();
                }
            }
        }
        protected override void OnMouseLeave(EventArgs ea)
        {
            base.OnMouseLeave(ea);
            m_stateWnd = AlririoButtonState.NORMAL;
            this.Invalidate();
            this.InvalidParent();
        }
        #endregion
        protected override void OnPaint(PaintEventArgs e)
        {
            // In transparency mode the button paints no background of its own, so what the parent
            // drew under it, after InvalidParent, shows around the bitmap.
            if (!this.m_bInTrans)
                base.OnPaintBackground(e);

            System.Drawing.Bitmap bm;

            switch (m_stateWnd)
            {
                case AlririoButtonState.NORMAL:
                    // The disabled bitmap is chosen only from NORMAL; HOVER and PRESS do not check
                    // Enabled.
                    if (this.Enabled)
                        bm = m_bmNormal;
                    else
                        bm = m_bmDisable;
                    break;
                case AlririoButtonState.HOVER:
                    bm = m_bmHover;
                    break;
                case AlririoButtonState.PRESS:
                    bm = m_bmPress;
                    break;
                default:
                    bm = m_bmNormal;
                    break;
            }
            // With no bitmap for the state, only the background (if any) is painted.
            if (null != bm)
            {
                Rectangle rcImgSrc = new Rectangle(0, 0, bm.Size.Width, bm.Size.Height);
                // The whole bitmap is scaled into the client rectangle: 1:1 when the size is
                // locked to the bitmap, stretched when Strechable allows another size.
                e.Graphics.DrawImage(bm, this.ClientRectangle, rcImgSrc, GraphicsUnit.Pixel);
            }

        }
        protected override void OnSizeChanged(EventArgs e)
        {
            // Size lock: with a 16x16 normal bitmap, a request for 30x20 is reset to 16x16; that
            // assignment re-enters this method, which then sees equal sizes and only calls the
            // base.
            if (!m_bStrechable && null != m_bmNormal && !this.Size.Equals(m_bmNormal.Size))
                this.Size = m_bmNormal.Size;
            base.OnSizeChanged(e);
        }
        protected override void OnEnabledChanged(EventArgs e)
        {
            // The parent repaints because the button's look differs once it is disabled and
            // NORMAL.
            this.InvalidParent();
            base.OnEnabledChanged(e);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            // The parent repaints the area the button now covers or leaves bare.
            this.InvalidParent();
            base.OnVisibleChanged(e);
        }
        /// <summary>
        /// Only stores the flag; nothing is invalidated until the next state change or paint.
        /// </summary>
        public void SetTransparentComponent(bool bValue)
        {
            m_bInTrans = bValue;
        }

        public bool GetTransparentComponent()
        {
            return m_bInTrans;
        }
        /// <summary>
        /// Does nothing unless transparency is on and the parent implements IAlririoTransParent.
        /// Bounds are in parent coordinates, which is the area the parent must repaint.
        /// </summary>
        public void InvalidParent()
        {
            if (m_bInTrans && this.Parent != null)
            {
                IAlririoTransParent atc = this.Parent as IAlririoTransParent;
                if (atc != null)
                    atc.OnPaint(this.Bounds);
            }
        }

    }
}
