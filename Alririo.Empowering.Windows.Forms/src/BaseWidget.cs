/*
 * Implements a borderless, topmost form that composes its whole look in an off-screen bitmap and
 * hands that bitmap to the layered-window helper, instead of relying on normal window painting. A
 * full paint rebuilds m_mapWindow from the cached background m_mapBG, then draws the controls in
 * lstOtherObject, then the form's Controls, then lstPostOtherObject, and finally OnChildPaint. A
 * partial paint does the same inside a single rectangle, and it runs whenever a tracked control is
 * invalidated or changes. Subclasses supply content by overriding OnPaintBackground and
 * OnChildPaint. Mouse handlers and WndProc show a small close button while the cursor is over the
 * widget and hide it when the cursor leaves.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections;
using Microsoft.Win32;
using System.Runtime.InteropServices;


namespace Alririo.Empowering.Windows.Forms
{
	/// <summary>
	/// Base form for layered desktop widgets.  
	/// </summary>
	public partial class BaseWidget : System.Windows.Forms.Form
	{
		/// <summary>
		/// Created by InitializeComponent and hidden in the constructor. It belongs to Controls, so
		/// the middle painting loop draws it, and PtInControl counts its bounds even while it is
		/// hidden.
		/// </summary>
		protected SysImgButton buttonClose;

        /// <summary>
        /// Message identifiers for non-client hover, leave and left double-click, handled in
        /// WndProc beside the ones taken from WIN32.
        /// </summary>
        private const int WM_NCMOUSEHOVER = 0x02A0;
        private const int WM_NCMOUSELEAVE = 0x02A2;
        private const int WM_NCLBUTTONDBLCLK = 0x00A3;

        #region extended properties

        #region widget scale        
        private double fScale = 1.0;//widget scale, clamped to 0..1
        /// <summary>
        /// Scale passed to the layered-window helper together with the window bitmap. Out-of-range
        /// input is clamped, so setting 1.5 stores 1 and -0.2 stores 0. Painting pushes the bitmap
        /// to the window only when the scale is exactly 1. At any other value the bitmap is still
        /// repainted, but it is shown only when this setter runs again while visible.
        /// </summary>
        public double SizeScale
        {
            get
            { return fScale; }
            
            set
            {
                fScale = value;

                if (fScale < 0)
                {
                    fScale = 0;
                }
                if (fScale > 1)
                {
                    fScale = 1;
                }
                // A hidden widget only stores the value; it takes effect on a later assignment
                // made while visible.
                if (Visible)
                {
                    //Set layered window
                    WIN32.ApplyPerPixelFormMap(this, m_mapWindow, fScale);
                }
            }
        }
        #endregion //widget scale
        #endregion //extended properties

        #region event
        /// <summary>
        /// Occurs when the widget receives a Windows Session End query message.
        /// </summary>
        public event EventHandler QueryEndSession = null;
        #endregion //event

        #region override

        #region CreateParams
        /// <summary>
        /// Create parameter.
        /// </summary>
        protected override CreateParams CreateParams
        {
            // Read by WinForms when the window handle is created, so the layered extended style is
            // present from the first handle onward.
            get
            {
                CreateParams cp = base.CreateParams;
                //Add following parameter to enable LAYERED window.
                cp.ExStyle |= WIN32.WS_EX_LAYERED;

                return cp;
            }
        }
        #endregion //CreateParams

        #region Dispose

        /// <summary>
        /// The two extra lists can hold controls that are not in Controls, so they are disposed
        /// here; base.Dispose takes care of the members of Controls. Both lists are emptied but
        /// stay non-null, so the paint loops can still walk them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (lstOtherObject != null)
                {
                    for(int iIndex = 0; iIndex < lstOtherObject.Count; iIndex++)
                    {
                        Control controlBase = lstOtherObject[iIndex] as Control;
                        if (controlBase != null)
                        {
                            controlBase.Dispose();
                        }
                    }

                    lstOtherObject.Clear();
                }
                if (lstPostOtherObject != null)
                {
                    for (int iIndex = 0; iIndex < lstPostOtherObject.Count; iIndex++)
                    {
                        Control controlBase = lstPostOtherObject[iIndex] as Control;
                        if (controlBase != null)
                        {
                            controlBase.Dispose();
                        }
                    }

                    lstPostOtherObject.Clear();
                }
                if (components != null) 
                {
                    components.Dispose();
                }
            }

            base.Dispose( disposing );
        }

        #endregion //Dispose

        #region Update Layered Window Paint
        /// <summary>
        /// Window procedure.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            // Each message is inspected before the base procedure. Only the hit test and the
            // non-client double click return early; every other message still reaches
            // base.WndProc.
            switch (m.Msg)
            {
                // Every point of the window is reported as caption, so the borderless widget can
                // be dragged from anywhere. Returning here skips the base hit test, which would
                // otherwise replace this result.
                case WIN32.WM_NCHITTEST:
                    {
                        m.Result = (IntPtr)WIN32.HT_CAPTION;
                    }
                    return;
                // Cursor movement over the caption area shows the close button. After the hit-test
                // override, that area is the whole form.
                case WIN32.WM_NCMOUSEMOVE:
                    {
                        if (buttonClose.Visible == false)
                            buttonClose.Visible = true;
                    }
                    break;
                case WM_NCMOUSEHOVER:
                    {
                        if (buttonClose.Visible == false)
                            buttonClose.Visible = true;
                    }
                    break;
                // Leaving the non-client area also happens when the cursor moves onto a child
                // control. The button is therefore hidden only if the current cursor position lies
                // outside every control in Controls.
                case WM_NCMOUSELEAVE:
                    {
                        Point pointScreen = new Point(Control.MousePosition.X, Control.MousePosition.Y);
                        if (!PtInControl(pointScreen))
                        {
                            if (buttonClose.Visible == true)
                            {
                                buttonClose.Visible = false;
                            }
                        }
                       
                    }
                    break;
                // Swallowed without calling the base procedure, so a double click on the caption
                // area does not run the default caption action such as maximizing.
                case WM_NCLBUTTONDBLCLK:
                    return;
                // Handlers run synchronously before the base procedure answers the query. They
                // receive plain EventArgs, so they cannot change m.Result.
                case WIN32.WM_QUERYENDSESSION:
                    {
                        //Invoke windows session event
                        if (QueryEndSession != null)
                        {
                            QueryEndSession(this, new EventArgs());
                        }
                    }
                    break;
                default:

                    break;
            }

            base.WndProc( ref m );
        }
        #endregion

        #endregion //override
        #region virtual

        #region OnPaintChild
        /// <summary>
        /// Repaint children controls.
        /// </summary>
        protected virtual void OnChildPaint(Graphics g, Rectangle rectClip)
        {
        }
        /// <summary>
        /// Repaint children controls.
        /// </summary>
        protected virtual void OnChildPaint(Graphics g)
        {
        }
        #endregion //OnPaintChild

        #region OnPaintBackground
        /// <summary>
        /// Paint widget background.
        /// </summary>
        protected virtual void OnPaintBackground(Graphics g)
        {
        }
        #endregion //OnPaintBackground

        #region WidgetClose
        /// <summary>
        /// Close widget.
        /// </summary>
        public virtual void WidgetClose()
        {
            // Close-button clicks route through here, so an override can replace or veto closing.
            Close();
        }
        #endregion //WidgetClose

        #region CreateBG
        /// <summary>
        /// Rebuilds the cached background bitmap at the current form size. A zero width or height
        /// returns early and leaves any previous bitmap in place. Only the OnPaint methods read the
        /// result, so call this before painting after the size or the background content changes,
        /// as the constructor and the visible handler do.
        /// </summary>
        protected virtual void CreateBG()
        {
            if (Size.IsEmpty)
            {
                return;
            }

            //Create
            if (m_mapBG != null)
            {
                m_mapBG.Dispose();
            }
            // The explicit ARGB format keeps an alpha channel in the background, so it can have
            // see-through areas.
            m_mapBG = new Bitmap(Size.Width, Size.Height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            if (m_mapBG == null)
            {
                return;
            }
            Graphics gTmp = Graphics.FromImage(m_mapBG);
            if (gTmp == null)
            {
                return;
            }

            // Subclass hook. The base implementation draws nothing and leaves the bitmap as it was
            // created.
            OnPaintBackground(gTmp);
            gTmp.Dispose();
        }
        #endregion //CreateBG
        #endregion //virtual

        #region public

        #region OnPaint overload

        #region OnPaint(Rectangle rectClip) -> called by slider
        /// <summary>
        /// Paint widget with a clip area. For special purpose only. 
        /// </summary>
        /// <param name="rectClip"></param>
        public void OnPaint(Rectangle rectClip)
        {
            // Partial repaint of one rectangle in client coordinates, used when a single control
            // changes. While the widget is hidden nothing is drawn; the visible handler does a
            // full paint when it is shown again.
            if (!Visible)
            {
                //Invisible
                return;
            }
            if (Size.IsEmpty)
            {
                return;
            }

            //Create image
            if (m_mapWindow == null)
            {
                //Init, paint widget
                OnPaint();
                // With no window bitmap there is nothing to patch, so a full paint builds it and
                // the partial path ends here.
                return;
            }
            Graphics gWin = Graphics.FromImage(m_mapWindow);
            // Fully transparent brush: alpha 0 marks the cleared pixels as see-through in the
            // window bitmap.
            SolidBrush sbTrans = new SolidBrush(Color.FromArgb(0, 255, 255, 255));

            //Clear clip area.
            gWin.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
            // SourceCopy, set above, makes this fill replace the old pixels with transparency.
            // Under SourceOver an alpha-0 fill would leave them unchanged, and the redrawn layers
            // would pile onto stale content.
            try
            {
                gWin.FillRectangle(sbTrans, rectClip);
            }
            catch (ExternalException)
            {
                //ignore the clipping is not legal error.
            }
            // Restored so the background and the controls blend onto the cleared area normally.
            gWin.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;

            //BackGround
            if (m_mapBG != null)
            {
                // Copies the same rectangle from the background. CreateBG makes that bitmap at
                // Size, so the positions match pixel for pixel as long as the size has not changed
                // since.
                gWin.DrawImage(m_mapBG, rectClip, rectClip, GraphicsUnit.Pixel);
            }
            gWin.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

            //Paint all child controls
            for(int iIndex = 0; iIndex < lstOtherObject.Count; iIndex++)
            {
                if (lstOtherObject[iIndex] == null)
                {
                    continue;
                }
                Control controlBase = lstOtherObject[iIndex] as Control;
                if (controlBase == null)
                {
                    continue;
                }
                // Only controls overlapping the clip are redrawn. For example, a clip of
                // (0,0,50,50) and a control at (60,0,20,20) do not intersect, so that control is
                // skipped and its pixels stay as they were.
                if (!rectClip.IntersectsWith(controlBase.Bounds))
                {
                    continue;
                }
                DrawControl(gWin, controlBase, rectClip);
            }

            // The loop order sets stacking: lstOtherObject is drawn under the form's own Controls,
            // lstPostOtherObject over them, and OnChildPaint last on top.
            for (int iIndex = 0; iIndex < Controls.Count; iIndex++)
            {
                if (Controls[iIndex] == null)
                {
                    continue;
                }
                if (!rectClip.IntersectsWith(Controls[iIndex].Bounds))
                {
                    continue;
                }
                DrawControl(gWin, Controls[iIndex], rectClip);
            }

            for (int iIndex = 0; iIndex < lstPostOtherObject.Count; iIndex++)
            {
                if (lstPostOtherObject[iIndex] == null)
                {
                    continue;
                }
                Control controlBase = lstPostOtherObject[iIndex] as Control;
                if (controlBase == null)
                {
                    continue;
                }
                if (!rectClip.IntersectsWith(controlBase.Bounds))
                {
                    continue;
                }
                DrawControl(gWin, controlBase, rectClip);
            }

            //Child paint
            OnChildPaint(gWin, rectClip);
            if (gWin != null)
            {
                gWin.Dispose();
            }

            // The bitmap is pushed to the window only at full scale. At any other scale the
            // updated bitmap waits for the next SizeScale assignment.
            if (fScale == 1)
            {
                //Set layered window
                WIN32.ApplyPerPixelFormMap(this, m_mapWindow);
            }
        }
        #endregion //OnPaint(Rectangle rectClip) -> called by slider

        #region OnPaint()
        /// <summary>
        /// Paint widget.
        /// </summary>
        public void OnPaint()
        {
            // Full repaint. It discards and recreates the window bitmap at the current size, so
            // size changes are picked up here, and then draws every layer.
            if (!Visible)
            {
                //Invisible
                return;
            }
            if (Size.IsEmpty)
            {
                return;
            }

            //Create image
            if (m_mapWindow != null)
            {
                m_mapWindow.Dispose();
            }
            m_mapWindow = new Bitmap(Size.Width, Size.Height);

            if (m_mapWindow == null)
            {
                //creat failed
                return;
            }

            Graphics gWin = Graphics.FromImage(m_mapWindow);
            //BackGround
            if (m_mapBG != null)
            {
                // The background is stretched over the whole client area. It lines up pixel for
                // pixel only if CreateBG ran after the last size change.
                gWin.DrawImage(m_mapBG, new Rectangle(0, 0 ,Size.Width, Size.Height));
            }
            gWin.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;

            //Paint all child controls
            for (int iIndex = 0; iIndex < lstOtherObject.Count; iIndex++)
            {
                if (lstOtherObject[iIndex] == null)
                {
                    continue;
                }
                Control controlBase = lstOtherObject[iIndex] as Control;
                if (controlBase == null)
                {
                    continue;
                }
                DrawControl(gWin, controlBase);
            }

            // Unlike the partial path there is no intersection test here. Every non-null entry
            // goes to DrawControl, which itself skips hidden or empty controls.
            for (int iIndex = 0; iIndex < Controls.Count; iIndex++)
            {
                if (Controls[iIndex] == null)
                {
                    continue;
                }
                DrawControl(gWin, Controls[iIndex]);
            }

            for (int iIndex = 0; iIndex < lstPostOtherObject.Count; iIndex++)
            {
                if (lstPostOtherObject[iIndex] == null)
                {
                    continue;
                }
                Control controlBase = lstPostOtherObject[iIndex] as Control;
                if (controlBase == null)
                {
                    continue;
                }
                DrawControl(gWin, controlBase);
            }

            //Child paint
            OnChildPaint(gWin);
            if (gWin != null)
            {
                gWin.Dispose();
            }

            if (fScale == 1)
            {
                //Set layered window
                WIN32.ApplyPerPixelFormMap(this, m_mapWindow);
            }
        }
        #endregion //OnPaint()

        #endregion //OnPaint overload

        #endregion //public

        #region protected
        #region DrawControl
        /// <summary>
        /// Paint inner control.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="e"></param>
        /// <param name="rectClip"></param>
        protected void DrawControl(Graphics g, Control e, Rectangle rectClip)
        {
            // Renders one control into a temporary bitmap of its own size through InvokePaint. It
            // then copies only the part that overlaps rectClip into g, at the control's position.
            if (g == null || e == null)
            {
                //Invalid situation.
                return;
            }

            if (e.Visible == false)
            {
                //Invisible.
                return;
            }
            if (e.Size.IsEmpty)
            {
                return;
            }
            // Overlap in widget coordinates. Example: a clip of (0,0,50,50) and Bounds of
            // (40,30,20,20) give rectDraw (40,30,10,20).
            Rectangle rectDraw = Rectangle.Intersect(rectClip, e.Bounds);


            //1.Create temporal image
            Bitmap bitmapTmp = new Bitmap(e.Size.Width, e.Size.Height);
            Graphics gTmp = Graphics.FromImage(bitmapTmp);
            // Copies the widget's text setting so the control's text renders the same way as the
            // rest of the widget.
            gTmp.TextRenderingHint = g.TextRenderingHint;

            //2.Paint control
            Rectangle rectLocal = rectDraw;
            // Shifted into the control's own coordinates for its PaintEventArgs; in the example,
            // rectLocal becomes (0,0,10,20).
            rectLocal.Offset(-e.Bounds.Left, -e.Bounds.Top);
            PaintEventArgs paintArg = new PaintEventArgs(gTmp, rectLocal);
            // InvokePaint runs the child's paint handling with gTmp, so the child draws into the
            // bitmap instead of onto the screen.
            InvokePaint(e, paintArg);

            // The temporary Graphics is released before the bitmap is read back. The copy then
            // takes the source area at rectDraw minus the control's origin, which is (0,0) with
            // size 10x20 in the example, and places it at rectDraw without scaling.
            gTmp.Dispose();

            //3.Draw image
            g.DrawImage(bitmapTmp, rectDraw, rectDraw.Left - e.Bounds.Left, rectDraw.Top - e.Bounds.Top, rectDraw.Width, rectDraw.Height, GraphicsUnit.Pixel );

            bitmapTmp.Dispose();
        }
        #endregion //DrawControl

        #region DrawControl
        /// <summary>
        /// Paint inner control.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="e"></param>
        protected void DrawControl(Graphics g, Control e)
        {
            // Same off-screen rendering as the clipped overload, but over the whole
            // ClientRectangle. The bitmap is drawn at e.Bounds, which has the bitmap's own size,
            // so no scaling occurs.
            if (g == null || e == null)
            {
                //Invalid situation.
                return;
            }

            if (e.Visible == false)
            {
                //Invisible.
                return;
            }
            if (e.Size.IsEmpty)
            {
                return;
            }

            //1.Create temporal image
            Bitmap bitmapTmp = new Bitmap(e.Size.Width, e.Size.Height);
            Graphics gTmp = Graphics.FromImage(bitmapTmp);
            gTmp.TextRenderingHint = g.TextRenderingHint;

            //2.Paint control
            PaintEventArgs paintArg = new PaintEventArgs(gTmp, e.ClientRectangle);
            InvokePaint(e, paintArg);

            gTmp.Dispose();

            //3.Draw image
            g.DrawImage(bitmapTmp, e.Bounds);

            bitmapTmp.Dispose();

        }
        #endregion //DrawControl
        #endregion //protected

        #region Initial
        /// <summary>
        /// ControlAdded is subscribed before InitializeComponent so that the designer-added close
        /// button is also hooked up for repaint and mouse events. The button starts hidden and
        /// appears on mouse activity. CreateBG runs after the designer has set the size; painting
        /// itself waits until the widget becomes visible.
        /// </summary>
        public BaseWidget()
        {
            this.ControlAdded += new ControlEventHandler(BaseWidget_ControlAdded);

            InitializeComponent();

            //Hide close button
            buttonClose.Visible = false;

            //Create BG
            CreateBG();
        }
        #endregion //Initial

        #region Dispose
        /// <summary>
        /// Composed window image handed to the layered-window helper. It stays null until the first
        /// full paint and is replaced on every full paint.
        /// </summary>
        protected Bitmap m_mapWindow = null;

        /// <summary>
        /// Cached background from CreateBG. The OnPaint methods only copy from it, so a subclass
        /// has to call CreateBG after changing anything that OnPaintBackground draws.
        /// </summary>
        protected Bitmap m_mapBG = null;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion //Dispose

        #region control added events
        /// <summary>
        /// Painting is skipped while the widget is hidden. Showing it therefore rebuilds the
        /// background and does a full paint to catch up on changes made in the meantime.
        /// </summary>
        private void BaseWidget_VisibleChanged(object sender, EventArgs e)
        {
            //Update Widget
            if (Visible == true)
            {
                CreateBG();
                OnPaint();
            }
        }

        /// <summary>
        /// Runs for every control added to Controls, including buttonClose during
        /// InitializeComponent.
        /// </summary>
        private void BaseWidget_ControlAdded(object sender, ControlEventArgs e)
        {
            if (e.Control as IAlririoControl != null)
            {
                if (e.Control as IAlririoControl != null)
                {
                    (e.Control as IAlririoControl).SetTransparentComponent(true);
                }
            }

            //Register events
            e.Control.Invalidated += new InvalidateEventHandler(Control_Invalidated);
            // Enable and visibility changes repaint the control's bounds. A control that becomes
            // hidden is cleared from that area, because DrawControl skips it.
            e.Control.EnabledChanged += new EventHandler(Control_Invalidated);
            e.Control.VisibleChanged += new EventHandler(Control_Invalidated);

            // Entering or hovering over a child shows the close button again after the form's
            // MouseLeave has hidden it.
            e.Control.MouseEnter += new EventHandler(Control_MouseEnter);
            e.Control.MouseHover += new EventHandler(Control_MouseHover);
        }

        /// <summary>
        /// The two public overloads adapt the invalidate signature and the plain event signature to
        /// the private method, which repaints the sender's Bounds.
        /// </summary>
        protected void Control_Invalidated(object sender, InvalidateEventArgs e)
        {
            Control_Invalidated(sender);
        }
        /// <summary>
        /// A sender that is not a Control is ignored.
        /// </summary>
        private void Control_Invalidated(object sender)
        {
            Control controlParent = sender as Control;
            if (controlParent != null)
            {
                OnPaint(controlParent.Bounds);
            }
        }
        protected void Control_Invalidated(object sender, EventArgs e)
        {
            Control_Invalidated(sender);
        }

        #endregion //control added events

        #region Close Button

        #region Activity
        private void BaseWidget_Activated(object sender, System.EventArgs e)
        {
        }

        private void BaseWidget_Deactivate(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Client-area mouse entry, hover and movement all show the button, as the non-client cases
        /// in WndProc do.
        /// </summary>
        private void BaseWidget_MouseEnter(object sender, EventArgs e)
        {
            if (buttonClose.Visible == false)
                buttonClose.Visible = true;
        }

        private void BaseWidget_MouseHover(object sender, EventArgs e)
        {
            if (buttonClose.Visible == false)
                buttonClose.Visible = true;
        }

        /// <summary>
        /// This also fires when the cursor moves from the form onto a child control;
        /// Control_MouseEnter then shows the button again.
        /// </summary>
        private void BaseWidget_MouseLeave(object sender, EventArgs e)
        {
            if (buttonClose.Visible == true)
                buttonClose.Visible = false;
        }

        private void Control_MouseEnter(object sender, EventArgs e)
        {
            if (buttonClose.Visible == false)
                buttonClose.Visible = true;
        }

        private void Control_MouseHover(object sender, EventArgs e)
        {
            if (buttonClose.Visible == false)
                buttonClose.Visible = true;
        }
        #endregion //Activity

        #region buttonClose.Click
        private void buttonClose_Click(object sender, EventArgs e)
        {
            WidgetClose();
        }
        #endregion //buttonClose.Click
        #endregion //Close Button

        #region others object
        /// <summary>
        /// Controls painted beneath Controls. AddPreControl only stores and subscribes them and
        /// does not add them to Controls. Such entries are drawn solely through this list and are
        /// disposed with the widget.
        /// </summary>
        public ArrayList lstOtherObject = new ArrayList(5);
        /// <summary>
        /// Controls painted above Controls, handled the same way through AddPostControl.
        /// </summary>
        public ArrayList lstPostOtherObject = new ArrayList(5);

        /// <summary>
        /// Add to others control collections
        /// </summary>
        /// <param name="e"></param>
        public void AddPostControl(Control e)
        {
            // Adding the same control twice stores it twice and subscribes its events twice, so it
            // is drawn twice and repainted twice.
            lstPostOtherObject.Add(e);
            setup_Control(e);
        }

        public void AddPreControl(Control e)
        {
            lstOtherObject.Add(e);
            setup_Control(e);
        }

        /// <summary>
        /// Each subscribed change, including a Label's alignment change, repaints only the
        /// control's bounds through OnPaint(Rectangle).
        /// </summary>
        private void setup_Control(Control e)
        {
            e.TextChanged += new EventHandler(Control_Invalidated);
            e.FontChanged += new EventHandler(Control_Invalidated);
            e.Invalidated += new InvalidateEventHandler(Control_Invalidated);
            e.VisibleChanged += new EventHandler(Control_Invalidated);
            e.EnabledChanged += new EventHandler(Control_Invalidated);


            Label tmp = e as Label;
            if (tmp != null)
            {
                tmp.TextAlignChanged += new EventHandler(Control_Invalidated);
            }
        }
        #endregion //others object

        #region Mouse Move
        private void BaseWidget_MouseMove(object sender, MouseEventArgs e)
        {
            if (buttonClose.Visible == false)
                buttonClose.Visible = true;
        }
        #endregion	//Mouse Move

        #region Verify mouse in widget
        /// <summary>
        /// Tests a screen point against the bounds of each control in Controls, after converting it
        /// to client coordinates. Visibility is not checked and the two extra lists are not
        /// searched. The hidden close button's area therefore counts, while controls held only in
        /// those lists do not.
        /// </summary>
        private bool PtInControl(Point pos)
        {
            pos = this.PointToClient(pos);

            for(int i=0;i<this.Controls.Count;i++)
            {
                Rectangle rectRegion = this.Controls[i].Bounds;

                if (rectRegion.Contains(pos))
                {
                    return true;
                }	
            }
            return false;
        }
    
        #endregion //Verify mouse in widget
    }
}
