/*
 * Draws a borderless, per-pixel-transparent frame window and keeps its owner form moving and
 * closing with it. CreateBackground renders the frame tiles, logo and caption strip into
 * m_mapBackground and rebuilds the caption hit region. OnPaint then composes that layer, the child
 * controls, the application image or text and the description into m_mapWindow and passes it to
 * WIN32.ApplyPerPixelFormMap. Property setters and the activation, size and text events call these
 * two steps again. Function buttons added through AppendFuntionBtn are laid out in a row along a
 * bottom band sized from the owner FormEx's panel metrics, and painting is suppressed while that
 * layout runs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Alririo.Empowering.DrawingTools;

namespace Alririo.Empowering.Windows.Forms
{
	/// <summary>
	/// Summary description for FrameTransparentPanel.
	/// </summary>
	internal class FrameTransparentPanel : System.Windows.Forms.Form, IAlririoTransParent
	{
		#region	initializing data...
		//padding margin before setting the position of caption text.
		private int m_nCaptionContentMargin = 9; 
		//Rendering hint of  caption for  display
		private System.Drawing.Text.TextRenderingHint m_nTextRenderHint = System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;

		/// <summary>
		/// Opaque white caption text colour. It is drawn into the caption strip of m_mapBackground,
		/// so a change only shows after CreateBackground runs again.
		/// </summary>
		private System.Drawing.Color m_clrCaptionText = System.Drawing.Color.FromArgb(255, 255, 255, 255);
		/// <summary>
		/// Fixed size the caption icon is scaled to in DrawCaption, whatever the source bitmap's
		/// size. Its width plus 3 pixels is also trimmed from each side of the caption text
		/// rectangle when an icon is drawn.
		/// </summary>
		private System.Drawing.Size  m_sizeCaptionIcon = new Size(16, 16);

        /// <summary>
        /// Size is given in pixels (GraphicsUnit.Pixel), so the caption text height does not go
        /// through point-to-pixel conversion. Dispose releases this font.
        /// </summary>
        private Font m_fontCaption = new Font("Arial", 
                                              12, 
                                              (FontStyle.Bold | FontStyle.Italic), 
                                              GraphicsUnit.Pixel);

		//padding margin before setting the buttons in the right conner.
		private int m_nSysBtnRightMargin = 19;
		//padding margin to the top of the caption
		private int m_nSysBtnTopMargin = 10;
		//distance between buttons
		private int m_nSysBtnDis = 2;

		//position of app image  and radio selector
		private System.Drawing.Point m_posAppImage = new System.Drawing.Point(14, 33);
		//position of Appplication Text Image
		private System.Drawing.Point m_posAppTextImage = new Point(65, 42);
		//margins of the function button area
		private int m_nFunctionButtonTopMargine		= 0;
		/// <summary>
		/// Space left below the function buttons inside the bottom band; LocateFunctionBtn
		/// subtracts it from both the dock height and the final button height.
		/// </summary>
		private int m_nFunctionButtonBottomMargine	= 11;
		/// <summary>
		/// Gap between the owner panel's left edge and the first function button.
		/// </summary>
		private int m_nFunctionButtonLeftMargine	= 1;
		/// <summary>
		/// Reserves the logo's width plus one pixel on the right, so the function button dock stops
		/// short of the logo that CreateBackground draws at the bottom right. The resource is read
		/// when the form is constructed.
		/// </summary>
		private int m_nFunctionButtonRightMargine	= 1 + Resources.FrameTransparentPanel.AlririoLogo.Width;
		//distance between function button
		private int m_nFunctionButtonDis			= 0;
		//position of description
		private System.Drawing.Point m_posDescription  = new Point(63, 61);
		//font of app text
		private Font m_fontAppText = new Font("Arial", 
                                              13, 
                                              FontStyle.Bold, 
                                              GraphicsUnit.Pixel);
		//font color of app text
		private System.Drawing.Color m_clrAppText = System.Drawing.Color.FromArgb(255, 3, 62, 104);

		//font of description
		private Font m_fontDescription = new Font("Arial", 
                                                  11, 
                                                  FontStyle.Regular, 
                                                  GraphicsUnit.Pixel);
		//font color of description
        private System.Drawing.Color m_clrDescription = System.Drawing.Color.FromArgb(255, 17, 93, 147);

		//margin accroding to bottom left
		private System.Drawing.Point m_posLogoMargin  = new Point(22, 33);

        /// <summary>
        /// Designer container; stays null here, and Dispose checks it before disposing.
        /// </summary>
        private System.ComponentModel.Container components = null;
		/// <summary>
		/// Static layer holding the frame, logo and caption, rebuilt at the current Size by
		/// CreateBackground. Both OnPaint overloads copy from it, so it must already exist at the
		/// current size when they run.
		/// </summary>
		private System.Drawing.Bitmap m_mapBackground = null;
		/// <summary>
		/// Full composite passed to WIN32.ApplyPerPixelFormMap. OnPaint() reallocates it each time,
		/// and OnPaint(Rectangle) updates part of it in place.
		/// </summary>
		private System.Drawing.Bitmap m_mapWindow = null;
		/// <summary>
		/// Caption rectangle minus the transparent corner pixels of the caption caps. WndProc
		/// reports HTCAPTION only for points inside it, which makes that area the drag handle.
		/// </summary>
		private System.Drawing.Region m_regCaption	= null;
		/// <summary>
		/// Bounding box of m_regCaption in client coordinates. WndProc tests it before the more
		/// costly region test.
		/// </summary>
		private System.Drawing.Rectangle m_rectCaption;
		/// <summary>
		/// Whether DrawCaption paints an icon in the caption; its setter rebuilds the background.
		/// </summary>
		private bool m_bShowIcon = false;
		/// <summary>
		/// Starts at (-100, -100) and is compared with Location in the LocationChanged handler; the
		/// owner is moved only when the two differ.
		/// </summary>
		private Point m_posOldLocation = new Point(-100, -100);
		/// <summary>
		/// Offset added to this form's location to get the owner's location in the LocationChanged
		/// handler.
		/// </summary>
		public System.Drawing.Point m_pParentLocation;

		//The current postion of function buttons;
		private System.Drawing.Point m_curFunctionLocation = new Point(-100, -100);
		#endregion

	//===================================
	#region Property of system buttons
	internal SysImgButton		m_btnClose		= null;
	/// <summary>
	/// System buttons are created in InitializeComponent and placed right to left by LocateSysBtn
	/// according to m_enumSysBtn.
	/// </summary>
	internal SysImgButton  	    m_btnHelp		= null;
	internal SysImgButton		m_btnMin		= null;

	/// <summary>
	/// flag for system buttons
	/// </summary>
	internal int					m_enumSysBtn	= HELP | MIN | CLOSE;

	/// <summary>
	/// flag for system buttons
	/// </summary>
	internal const int	HELP		= 0x01;
	/// <summary>
	/// Bit flags combined in m_enumSysBtn and tested one at a time by LocateSysBtn. For example,
	/// HELP | CLOSE = 0x05 shows Close, hides Minimize, and puts Help directly left of Close.
	/// </summary>
	internal const int	MIN			= 0x02;
	internal const int	CLOSE		= 0x04;


	#endregion

	#region Property of Caption
	/// <summary>
	/// Gets or sets the caption icon.
	/// </summary>
	/// <value>The caption icon.</value>
	public Bitmap CaptionIcon
	{
		// Returns the bitmap the caller supplied; DrawCaption prefers it over the form's Icon.
		get {return (m_bmIcon); }
		set
		{ 
			// The icon is painted into the caption inside m_mapBackground, so the background is
			// rebuilt before the full repaint.
			m_bmIcon = value;
			CreateBackground();
			OnPaint();
		}
	}
	/// <summary>
	/// show application icon in caption or not.
	/// </summary>
	public bool ShowCaptionIcon
	{
		get { return m_bShowIcon; }
		set 
        { 
			// Rebuilds the background because the icon's presence also shifts the caption text to
			// the right.
			m_bShowIcon = value;
			CreateBackground();
			OnPaint();
		}
	}


	/// <summary>
	/// Gets or sets the image of application.
	/// </summary>
	/// <value></value>
	public System.Drawing.Bitmap AppImage
	{
		get { return m_mapApp; }
		set 
		{ 
			// The application image is drawn by OnPaint, not baked into the background, so a
			// repaint is enough.
			m_mapApp = value;
			OnPaint();
		}
	}
	/// <summary>
	/// Gets or sets the image of application text.
	/// </summary>
	/// <value></value>
	public System.Drawing.Bitmap AppTextImage
	{
		get { return m_mapAppText; }
		set 
        { 
			// Drawn only when AppText is empty; a non-empty AppText takes precedence in both
			// OnPaint overloads.
			m_mapAppText = value;
	        OnPaint();
		}
	}
	/// <summary>
	/// Gets or sets the application text.
	/// </summary>
	/// <value></value>
	[Localizable(true)]
	public string AppText
	{
		get { return m_strAppText; }
		set 
        { 
			// A non-empty value makes OnPaint draw this text at m_posAppTextImage instead of
			// AppTextImage.
			m_strAppText = value;
			OnPaint();
		}
	}

	/// <summary>
	/// Gets or sets the owner window.
	/// </summary>
	public new System.Windows.Forms.Form Owner
	{
		get { return base.Owner; }
		set
		{
			// When the owner is a FormEx, its PanelBottom is captured once into m_nOrgBottom,
			// which LocateFunctionBtn uses as the button height when space runs short. Any other
			// owner leaves m_nOrgBottom unchanged.
			base.Owner = value;
			FormEx frmOwner = value as FormEx;
			if (frmOwner != null)
			{
				m_nOrgBottom = frmOwner.PanelBottom;
			}
		}
	}

	#endregion

	//===============================
	#region Property of function buttons

		#region Data map to control
		///<summary>
		/// Application Image
		///<summary>
		private Bitmap			m_mapApp			= null;
		/// <summary>
		/// Application text image.
		/// </summary>
		private Bitmap          m_mapAppText        = null;
		///<summary>
		/// Application text
		///<summary>
		private string			m_strAppText		= "";
		/// <summary>
		/// Array list to collect functions.
		/// </summary>
		private ArrayList		m_btnFunctions		 = new ArrayList();
		#endregion

		#region Data map to component
		///<summary>
		/// Description for different window
		///<summary>
		private string			m_strDescription	= "";
		/// <summary>
		/// Rendering hint of description.
		/// </summary>
		private System.Drawing.Text.TextRenderingHint m_renderDescription = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
		#endregion

		/// <summary>
		/// Gets or sets the description of application.
		/// </summary>
		[Localizable(true)]
		internal string DescriptionText
		{
			get { return m_strDescription; }
			set 
            { 
				// The description is drawn at m_posDescription on every repaint, so no background
				// rebuild is needed.
				m_strDescription = value;
				OnPaint();
			}
		}
		/// <summary>
		/// Gets or sets the description rendering hint.
		/// </summary>
		internal System.Drawing.Text.TextRenderingHint DescriptionRenderHint
		{
			get { return m_renderDescription;}
			set 
            {  
				// Applied around the description DrawString in both OnPaint overloads and restored
				// afterwards.
				m_renderDescription = value;
				OnPaint();
			}
		}
	#endregion
		
		 //===============Other Property==============
		//==Flag to check if the object has been released
		internal bool m_bIsDispose = false;
		
		//==Flag to check the window in activation.
		internal bool m_bActive = false;
		/// <summary>
		/// Owner's PanelBottom captured in the Owner setter; stays 0 if no FormEx owner has been
		/// assigned.
		/// </summary>
		private int m_nOrgBottom = 0;
		/// <summary>
		/// True while LocateFunctionBtn measures and resizes buttons. Both OnPaint overloads return
		/// immediately while it is set, so nothing is composed from a half-finished layout.
		/// </summary>
		private bool m_bCaculateButton = false;
		public FrameTransparentPanel()
		{
			// Creates and places the system buttons before any event handlers are attached.
			InitializeComponent();
			this.LocationChanged	+= new EventHandler(FrameTransparentPanel_LocationChanged);
			this.SizeChanged		+= new EventHandler(FrameTransparentPanel_SizeChanged);
			this.Activated			+= new EventHandler(FrameTransparentPanel_Activated);
			this.Deactivate			+= new EventHandler(FrameTransparentPanel_Deactivate);
			// Kept in a field so the same delegate instance that AppendFuntionBtn subscribes can
			// be removed with -= in ResetFunctionBtn and RemoveFunctionBtn.
			m_eventTextChanged	= new EventHandler(functionCtrl_TextChanged);
			// LocateFunctionBtn also compares against this height when it grows the button band.
			this.MaximumSize	= new System.Drawing.Size(800, 600);
		}

		/// <summary>
		/// Release control.
		/// </summary>
		/// <param name="disposing">
		/// Release control or not.
		/// </param>
		protected override void Dispose( bool disposing )
		{
			// Set first, so Activated or Deactivate firing during teardown skips rebuilding
			// bitmaps.
			m_bIsDispose = true;
			
			// The caption and description fonts are released whether or not disposing is true.
			if (m_fontCaption != null) m_fontCaption.Dispose();
			if (m_fontDescription != null) m_fontDescription.Dispose();

			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

	 #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            AutoScaleBaseSize = new Size(5, 15);
            ClientSize = new Size(464, 408);
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            Name = "FrameTransparentPanel";
            ShowInTaskbar = false;
            Text = "FrameTransparentPanel";

			m_btnMin		= new SysImgButton();
			m_btnMin.BackColor = System.Drawing.Color.Transparent;
			m_btnMin.Location = new System.Drawing.Point(0, 0);
			m_btnMin.Name = "btnMin";
            m_btnMin.SysBtnType = SysImgButton.AlririoSysBtnType.TypeMin;

			m_btnMin.TabStop = false;
			m_btnMin.Text = "btnMin";
			m_btnMin.m_bInTrans = true;

			m_btnClose		= new SysImgButton();
			m_btnClose.BackColor = System.Drawing.Color.Transparent;
			m_btnClose.Location = new System.Drawing.Point(0, 0);
			m_btnClose.Name = "btnClose";
            m_btnClose.SysBtnType = SysImgButton.AlririoSysBtnType.TypeClose;
			m_btnClose.TabStop = false;
			m_btnClose.Text = "btnClose";
			m_btnClose.m_bInTrans = true;


			m_btnHelp		= new SysImgButton();
			m_btnHelp.BackColor = System.Drawing.Color.Transparent;
			m_btnHelp.Location = new System.Drawing.Point(0, 0);
			m_btnHelp.Name = "btnHelp";
            m_btnHelp.SysBtnType = SysImgButton.AlririoSysBtnType.TypeHelp;
			m_btnHelp.TabStop = false;
			m_btnHelp.Text = "btnHelp";	
			m_btnHelp.m_bInTrans = true;

            Controls.Add(m_btnHelp);
            Controls.Add(m_btnMin);
            Controls.Add(m_btnClose);

			LocateSysBtn();
		}
	#endregion

	#region Event
		/// <summary>
		/// The caption strip uses the C_* images when active and the IC_* images when inactive, so
		/// the background must be rebuilt. The m_bActive guard skips the rebuild when the state is
		/// unchanged.
		/// </summary>
		private void FrameTransparentPanel_Activated(object sender, System.EventArgs e)
		{
			if (m_bActive == false)
			{
				m_bActive = true;

				//Reset background.
				if (!m_bIsDispose)
				{
					CreateBackground();	
					OnPaint();
				}
			}
		}
		/// <summary>
		/// Mirror of the Activated handler: switches the caption to the inactive IC_* images, but
		/// only on a real state change.
		/// </summary>
		private void FrameTransparentPanel_Deactivate(object sender, System.EventArgs e)
		{
			if (m_bActive == true)
			{
				m_bActive = false;

				//Reset background.
				if(!m_bIsDispose)
				{
					CreateBackground();	
					OnPaint();
				}
			}
		}
		/// <summary>
		/// Makes the owner follow this form. For example, with this form at (100, 50) and
		/// m_pParentLocation at (-5, -30), the owner moves to (95, 20).
		/// </summary>
		private void FrameTransparentPanel_LocationChanged(object sender, System.EventArgs e)
		{
			// Nothing to move without an owner. A sited owner in design mode is also left alone.
			if (Owner == null) return;

			if (this.Owner.Site != null && this.Owner.Site.DesignMode) return;
			
			if (m_posOldLocation.X != Location.X || m_posOldLocation.Y != Location.Y)
			{
				if (Owner != null)
				{
					Owner.Location = new Point(Location.X + m_pParentLocation.X, Location.Y + m_pParentLocation.Y);
				}
			}	
		}
		/// <summary>
		/// Adds WS_EX_LAYERED to the window style so the window's appearance comes from the bitmap
		/// given to ApplyPerPixelFormMap.
		/// </summary>
		protected override System.Windows.Forms.CreateParams CreateParams
		{
			get 
            {
				CreateParams cp = base.CreateParams;
				cp.ExStyle |= 0x00080000; //WS_EX_LAYERED

				return cp;
			}
		}

		/// <summary>
		/// Both OnPaint overloads do nothing while hidden, so changes made while hidden are
		/// composed here once the form becomes visible.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (this.Visible) OnPaint();
		}

		/// <summary>
		/// The order matters. System and function buttons are positioned first, then the background
		/// is rebuilt at the new size, then OnPaint composes the buttons at their new places over a
		/// background that matches Size.
		/// </summary>
		private void FrameTransparentPanel_SizeChanged(object sender, System.EventArgs e)
		{
			LocateSysBtn();
			LocateFunctionBtn();
			CreateBackground();
			OnPaint();
		}
		/// <summary>
		/// WM_NCHITTEST is answered here without calling the base handler. The result is HTCLIENT
		/// by default and HTCAPTION inside the caption region, so dragging there moves the window.
		/// The non-client double-click is swallowed, so the default caption double-click action
		/// never runs.
		/// </summary>
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			switch (m.Msg)
			{
				case WIN32.WM_NCHITTEST:
					System.Drawing.Point hitPoint = new System.Drawing.Point(System.Windows.Forms.Cursor.Position.X,
																			 System.Windows.Forms.Cursor.Position.Y);
					// Cursor.Position is in screen coordinates; it is converted to client
					// coordinates to match m_rectCaption and m_regCaption.
					hitPoint = this.PointToClient(hitPoint);
					
					m.Result = (IntPtr)WIN32.HTCLIENT;

					// The rectangle test is a quick filter; the region test then excludes the
					// transparent corner pixels of the caption caps.
					if (m_rectCaption.Contains(hitPoint))
					{
						if (m_regCaption.IsVisible(hitPoint))
						{
							m.Result = (IntPtr)WIN32.HTCAPTION;
						}
					}
					break;
				case 0xA3: //WM_NCLBUTTONDBLCLK
					break;
				default:
					base.WndProc(ref m);
					break;
			}
		}
		#endregion
		#region Over Paint
		protected override void OnClosing(CancelEventArgs e)
		{
			// After the base handler, the owner form is closed as well, so the pair closes
			// together.
			base.OnClosing (e);

			if (Owner != null)
			{
				Owner.Close();
			}			
		}
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);

			// Text is the caption string drawn into m_mapBackground by DrawCaption, so the
			// background has to be rebuilt.
			CreateBackground();
			OnPaint();
		}
		#endregion

		#region Control Drawing Engine
		/// <summary>
		/// Rebuilds m_mapBackground at the current Size. It clears to fully transparent, draws a
		/// nine-part frame from the P_* tiles, draws the logo at the bottom right, and draws the
		/// caption strip with the active or inactive images. It then recomputes the caption hit
		/// region and draws the caption icon and text.
		/// </summary>
		protected void CreateBackground()
		{
			//Alloc map for background
			if (m_mapBackground != null) m_mapBackground.Dispose();
			// 32-bit ARGB keeps an alpha channel, so the untouched areas stay transparent in the
			// layered window.
			m_mapBackground = new System.Drawing.Bitmap(this.Size.Width, this.Size.Height, 
				System.Drawing.Imaging.PixelFormat.Format32bppArgb);

			if (m_mapBackground == null) return;

			//Create graphics
			System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(m_mapBackground);
			if (graphics == null)
				return;
			
			// Alpha 0 fill; anything not covered by a tile below remains see-through.
			graphics.FillRectangle(new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 255, 255, 255)), this.ClientRectangle);
			graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
			
			// Frame area: the client rectangle minus m_nTopMargin at the top. With m_nTopMargin =
			// 0 it is the whole client area.
			System.Drawing.Rectangle orgRect = new Rectangle(ClientRectangle.Left,
			ClientRectangle.Top + m_nTopMargin, ClientRectangle.Width, ClientRectangle.Height - m_nTopMargin);

			#region Draw whole panel 
			System.Drawing.Bitmap mapImage = null;
			System.Drawing.Rectangle whereRect;

			//Lefttop
			mapImage = Resources.FrameTransparentPanel.P_LT;
			// Corner tiles are drawn at their native size; the edge and middle tiles below are
			// stretched into the space between them.
			whereRect = new Rectangle(orgRect.Left, orgRect.Top, mapImage.Width, mapImage.Height);
			Alririo.Empowering.DrawingTools.Drawing.DrawTexture(graphics, whereRect, mapImage);

			//Righttop
			mapImage = Resources.FrameTransparentPanel.P_RT;
			whereRect = new Rectangle(orgRect.Right - mapImage.Width, orgRect.Top, mapImage.Width, mapImage.Height);
			Alririo.Empowering.DrawingTools.Drawing.DrawTexture(graphics, whereRect, mapImage);

			//Leftbottom
			mapImage = Resources.FrameTransparentPanel.P_LB;
			whereRect = new Rectangle(orgRect.Left, orgRect.Bottom - mapImage.Height, mapImage.Width, mapImage.Height);
			Alririo.Empowering.DrawingTools.Drawing.DrawTexture(graphics, whereRect, mapImage);

			//Rightbottom
			mapImage = Resources.FrameTransparentPanel.P_RB;
			whereRect = new Rectangle(orgRect.Right - mapImage.Width, orgRect.Bottom - mapImage.Height, mapImage.Width, mapImage.Height);
			Alririo.Empowering.DrawingTools.Drawing.DrawTexture(graphics, whereRect, mapImage);

			//Left
			mapImage = Resources.FrameTransparentPanel.P_LM;
			// Left edge height is orgRect.Height minus both left corner heights. For example, a
			// 408-pixel frame with 10-pixel corner tiles gives a 388-pixel edge starting 10 pixels
			// down.
			whereRect = new Rectangle(orgRect.Left, orgRect.Top + Resources.FrameTransparentPanel.P_LT.Height, mapImage.Width, orgRect.Height - Resources.FrameTransparentPanel.P_LT.Height - Resources.FrameTransparentPanel.P_LB.Height);
			Alririo.Empowering.DrawingTools.Drawing.DrawTexture(graphics, whereRect, mapImage);

			//Right
			mapImage = Resources.FrameTransparentPanel.P_RM;
			whereRect = new Rectangle(orgRect.Right - mapImage.Width, orgRect.Top + Resources.FrameTransparentPanel.P_RT.Height, mapImage.Width, orgRect.Height - Resources.FrameTransparentPanel.P_RT.Height - Resources.FrameTransparentPanel.P_RB.Height);
			Alririo.Empowering.DrawingTools.Drawing.DrawTexture(graphics, whereRect, mapImage);

			//Top
			mapImage = Resources.FrameTransparentPanel.P_T;
			whereRect = new Rectangle(orgRect.Left + Resources.FrameTransparentPanel.P_LT.Width, orgRect.Top, orgRect.Width - Resources.FrameTransparentPanel.P_LT.Width - Resources.FrameTransparentPanel.P_RT.Width, mapImage.Height);
			Alririo.Empowering.DrawingTools.Drawing.DrawTexture(graphics, whereRect, mapImage);

			//Bottom
			mapImage = Resources.FrameTransparentPanel.P_B;
			whereRect = new Rectangle(orgRect.Left + Resources.FrameTransparentPanel.P_LB.Width, orgRect.Top + orgRect.Height - mapImage.Height, orgRect.Width - Resources.FrameTransparentPanel.P_LB.Width - Resources.FrameTransparentPanel.P_RB.Width, mapImage.Height);
			Alririo.Empowering.DrawingTools.Drawing.DrawTexture(graphics, whereRect, mapImage);

			//Middle
			mapImage = Resources.FrameTransparentPanel.P_M;
			// The middle is inset by the top-left tile's size on the left and top, and by the
			// bottom-right tile's size on the right and bottom.
			whereRect = new Rectangle(orgRect.Left + Resources.FrameTransparentPanel.P_LT.Width, orgRect.Top + Resources.FrameTransparentPanel.P_LT.Height, orgRect.Width - Resources.FrameTransparentPanel.P_LT.Width - Resources.FrameTransparentPanel.P_RB.Width, orgRect.Height - Resources.FrameTransparentPanel.P_LT.Height - Resources.FrameTransparentPanel.P_RB.Height);
			Alririo.Empowering.DrawingTools.Drawing.DrawTexture(graphics, whereRect, mapImage);

			#endregion
			graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.Default;

			//Draw Logo
			mapImage	= Resources.FrameTransparentPanel.AlririoLogo;
			// The logo's right edge sits 22 pixels in from the form's right edge, and its top sits
			// 33 pixels above the bottom. For the default 464x408 size, y = 375.
			whereRect	= new Rectangle(this.Size.Width - m_posLogoMargin.X - mapImage.Width,this.Size.Height - m_posLogoMargin.Y, mapImage.Width, mapImage.Height);
			Alririo.Empowering.DrawingTools.Drawing.DrawTexture(graphics, whereRect, mapImage);

			//Draw Caption content,
			//The background is located on texture layer 1 
			//The content is located on texture layer 2
			//The mouse is located on texture layer 3
			System.Drawing.Rectangle rectCaption;

			// The caption strip excludes the rightmost m_nCaptionMargin pixels. With a width of
			// 464 and a margin of 89, the strip is 375 pixels wide and as tall as the C_L image.
			rectCaption = new Rectangle(0, 0, ClientRectangle.Width - m_nCaptionMargin, Resources.FrameTransparentPanel.C_L.Height);

			#region Manage Image for Left Corner
			mapImage = null;
			mapImage = Resources.FrameTransparentPanel.C_L;
			// Inactive windows use the IC_* caption images. The geometry below still uses the C_*
			// sizes, so both sets are laid out with the same dimensions.
			if (m_bActive == false)
			{	mapImage = Resources.FrameTransparentPanel.IC_L;
			}
			
			whereRect = new Rectangle(rectCaption.Left, rectCaption.Top, mapImage.Width, mapImage.Height);
			Alririo.Empowering.DrawingTools.Drawing.DrawTexture(graphics, whereRect, mapImage);
			#endregion

			#region Manage image for RightConner
			mapImage = Resources.FrameTransparentPanel.C_R;
			if (m_bActive == false)
			{	mapImage = Resources.FrameTransparentPanel.IC_R;
			}

			whereRect = new Rectangle(rectCaption.Right - mapImage.Width,
				rectCaption.Top, 
				mapImage.Width,
				mapImage.Height);

			Alririo.Empowering.DrawingTools.Drawing.DrawTexture(graphics, whereRect, mapImage);
			#endregion

			#region Mnaage image for middle
			mapImage = Resources.FrameTransparentPanel.C_M;
			if (m_bActive == false)
			{	mapImage = Resources.FrameTransparentPanel.IC_M;
			}

			whereRect = new Rectangle(rectCaption.Left + Resources.FrameTransparentPanel.C_L.Width, 
				rectCaption.Top, 
				rectCaption.Width - Resources.FrameTransparentPanel.C_L.Width - Resources.FrameTransparentPanel.C_R.Width,
				mapImage.Height);

			// The middle piece is drawn only when the strip is wider than the two caps together.
			if (whereRect.Width > 0)
				Alririo.Empowering.DrawingTools.Drawing.DrawTexture(graphics, whereRect, mapImage);
			#endregion

			//Create caption region
			if( m_regCaption != null )	m_regCaption.Dispose();
			// Stores the new caption bounds for WndProc, then builds the region from the full
			// strip before carving out the corners.
			m_rectCaption	= rectCaption;
			m_regCaption	= new Region(rectCaption);

			Region regLeft	= new Region(new Rectangle(0, 0, Resources.FrameTransparentPanel.C_L.Width, 
				Resources.FrameTransparentPanel.C_L.Height));
			Region regRight	= new Region( new Rectangle(0, 0, 
                Resources.FrameTransparentPanel.C_R.Width,
				Resources.FrameTransparentPanel.C_R.Height ) );
			Region regOrgLeft = BitmapToRegion.ConvertWithFullTransparent(Resources.FrameTransparentPanel.C_L, 
                BitmapToRegion.TransparencyMode.ColorKeyTransparent);
			Region regOrgRight = BitmapToRegion.ConvertWithFullTransparent(Resources.FrameTransparentPanel.C_R, 
                BitmapToRegion.TransparencyMode.ColorKeyTransparent);

			// Each cap's full rectangle XOR the region BitmapToRegion derives from that cap image
			// leaves the cap pixels outside that region.
			regLeft.Xor(regOrgLeft);
			regRight.Xor(regOrgRight);
			// The right cap's region is built at the origin and then shifted to the strip's right
			// end. For example, a 375-pixel strip and a 20-pixel cap give an offset of 355.
			regRight.Translate(m_rectCaption.Width - Resources.FrameTransparentPanel.C_R.Width, 0);

			// These areas lie inside m_regCaption, so XOR removes them, leaving only the pixels
			// that should act as caption.
			m_regCaption.Xor(regLeft);
			m_regCaption.Xor(regRight);

			// Temporary GDI+ regions are released as soon as the caption region is built.
			regLeft.Dispose();
			regRight.Dispose();
			regOrgLeft.Dispose();
			regOrgRight.Dispose();

			//Display caption
			DrawCaption(graphics);

			// Disposed only after DrawCaption has drawn into the same Graphics.
			graphics.Dispose();
		}
		/// <summary>
		/// Paints a child control into its own bitmap through InvokePaint, then copies only the
		/// part that overlaps rectClip into the composite. rectDest is in form coordinates, and the
		/// source offset converts it back to the control's bitmap. For example, a control at (100,
		/// 300) and a clip starting at (120, 310) copy from (20, 10).
		/// </summary>
		private void DrawControl(System.Drawing.Graphics g, System.Windows.Forms.Control e, System.Drawing.Rectangle rectClip)
		{
			if (g == null || e == null)
				return;

			if (e.Visible == false)
				return;
			// A zero dimension would make the Bitmap constructor fail, so such controls are
			// skipped.
			if (e.Size.Width == 0 || e.Size.Height == 0)
				return;

			Rectangle rectDest = Rectangle.Intersect(rectClip, e.Bounds);
			Bitmap map = new Bitmap(e.Size.Width, e.Size.Height);
			Graphics graphic = Graphics.FromImage(map);
			PaintEventArgs args;
			args = new PaintEventArgs(graphic, rectDest );
			InvokePaint(e, args);
			graphic.Dispose();

			g.DrawImage(map, rectDest, rectDest.Left - e.Bounds.Left, rectDest.Top - e.Bounds.Top, rectDest.Width, rectDest.Height, GraphicsUnit.Pixel);
			map.Dispose();
		}

		/// <summary>
		/// Full-size variant used by OnPaint(): it renders the whole control and draws it scaled
		/// into its Bounds, which have the same size.
		/// </summary>
		private void DrawControl(System.Drawing.Graphics g, System.Windows.Forms.Control e)
		{
			if (g == null || e == null)
				return;

			if (e.Visible == false)
				return;
			// Skips zero and negative sizes so the Bitmap constructor receives only positive
			// dimensions.
			if (e.Size.Width <= 0 || e.Size.Height <= 0)
				return;

			Bitmap map = new Bitmap(e.Size.Width, e.Size.Height);
			Graphics graphic = Graphics.FromImage(map);
			PaintEventArgs args;
			args = new PaintEventArgs(graphic, e.ClientRectangle);
			InvokePaint(e, args);
			graphic.Dispose();

			g.DrawImage(map, e.Bounds);
			map.Dispose();
		}

		/// <summary>
		/// Full rebuild for callers outside the class: first the background layer, then the
		/// composite.
		/// </summary>
		internal void RedrawWindow()
		{
			CreateBackground();
			OnPaint();
		}

		/// <summary>
		/// Partial repaint that reuses m_mapWindow. It restores only rectClip from the background,
		/// then redraws the application image, text, description and any intersecting child
		/// controls clipped to that area. It still passes the whole bitmap to ApplyPerPixelFormMap.
		/// If no composite exists yet, it falls back to a full OnPaint.
		/// </summary>
		public void OnPaint(System.Drawing.Rectangle rectClip)
		{
			if (Visible == false) return;
			if (m_bCaculateButton == true) return;
			//==Data==
			if (m_mapWindow == null)
			{
				OnPaint();
				return;
			}

			Graphics graphics = Graphics.FromImage(m_mapWindow);
			System.Drawing.SolidBrush brushTrans = new System.Drawing.SolidBrush(System.Drawing.Color.FromArgb(0, 255, 255, 255));
			graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
			
			// SourceCopy writes the transparent brush's alpha 0 straight into the pixels. Under
			// SourceOver a fully transparent fill would leave the old content in place.
			graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
			graphics.FillRectangle(brushTrans, rectClip);
			
			graphics.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;
			// Same rectangle as source and destination, because both bitmaps have the form's size.
			graphics.DrawImage(m_mapBackground, rectClip, rectClip, GraphicsUnit.Pixel);
			graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.Default;
			
			brushTrans.Dispose();

			//Draw image of application
			if( m_mapApp != null)
			{
				System.Drawing.Rectangle rectImage = new Rectangle(m_posAppImage, m_mapApp.Size);
				if (rectImage.IntersectsWith(rectClip))
				{
					rectImage = Rectangle.Intersect(rectImage, rectClip);
					// The source rectangle is the clipped area relative to the image origin. For
					// example, an image at (14, 33) and a clip starting at (20, 40) copy from (6,
					// 7).
					graphics.DrawImage( m_mapApp, rectImage, new Rectangle(rectImage.Left - m_posAppImage.X,
						rectImage.Top - m_posAppImage.Y,
						rectImage.Width,
						rectImage.Height), GraphicsUnit.Pixel);
				}
			}
			//Draw application text
			if( m_strAppText.Length > 0 )
			{
				// Create string formatting options.
				System.Drawing.StringFormat strFormat = System.Drawing.StringFormat.GenericDefault;
				strFormat.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
				strFormat.Trimming = System.Drawing.StringTrimming.EllipsisWord;
				strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
				strFormat.Alignment = System.Drawing.StringAlignment.Near;
				// Measure string.
				System.Drawing.SizeF stringSize = new System.Drawing.SizeF();
				// Measurement width is the form width minus the text x position minus 20 pixels:
				// 464 - 65 - 20 = 379 for the default size.
				stringSize = graphics.MeasureString(m_strAppText,
					m_fontAppText,
					this.Size.Width - m_posAppTextImage.X - 20,
					strFormat);
				// ToSize truncates, so one pixel is added first. For example, a width of 120.6
				// becomes 121 rather than 120, which keeps the last glyph from being trimmed.
				stringSize.Width+=1; stringSize.Height+=1;
				System.Drawing.Rectangle rectString = new System.Drawing.Rectangle(m_posAppTextImage,
					stringSize.ToSize());

                if (rectString.IntersectsWith(rectClip))
                {
                    // The hint is saved and restored because the same Graphics is used for the
                    // later text and control drawing.
                    TextRenderingHint curTextHint = graphics.TextRenderingHint;
                    graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
                    // Define a brush for text, then draw it.
                    System.Drawing.SolidBrush brushDraw = new System.Drawing.SolidBrush(m_clrAppText);
                    graphics.DrawString(m_strAppText,
                                        m_fontAppText,
                                        brushDraw,
                                        rectString,
                                        strFormat);
                    brushDraw.Dispose();
                    graphics.TextRenderingHint = curTextHint;
                }
				strFormat.Dispose();
			}
			else
			{
				//Draw image of application
				if( m_mapAppText != null && 
					(new Rectangle(m_posAppTextImage, m_mapAppText.Size)).IntersectsWith(rectClip) )
				{
					System.Drawing.Rectangle rectImage = new Rectangle(m_posAppTextImage, m_mapAppText.Size);
					if (rectImage.IntersectsWith(rectClip))
					{
						rectImage = Rectangle.Intersect(rectImage, rectClip);
						graphics.DrawImage( m_mapAppText, rectImage, new Rectangle(rectImage.Left - m_posAppTextImage.X,
							rectImage.Top - m_posAppTextImage.Y,
							rectImage.Width,
							rectImage.Height), GraphicsUnit.Pixel);
					}
				}
			}

			//Draw description
			if( m_strDescription.Length > 0 )
			{
				// Create string formatting options.
				System.Drawing.StringFormat strFormat = System.Drawing.StringFormat.GenericDefault;
				strFormat.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
				strFormat.Trimming = System.Drawing.StringTrimming.EllipsisWord;
				strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
				strFormat.Alignment = System.Drawing.StringAlignment.Near;

				// Measure string.
				System.Drawing.SizeF stringSize = new System.Drawing.SizeF();
				stringSize = graphics.MeasureString(m_strDescription,
					m_fontDescription,
					this.Size.Width - m_posDescription.X - 20,
					strFormat);
				// Only the width is padded, by 5 pixels, before ToSize truncates it.
				stringSize.Width+=5;
				System.Drawing.Rectangle rectString = new System.Drawing.Rectangle(m_posDescription,
					stringSize.ToSize());

				if (rectString.IntersectsWith(rectClip))
				{
					TextRenderingHint curTextHint = graphics.TextRenderingHint;
					graphics.TextRenderingHint = m_renderDescription;

					// Define a brush for text, then draw it.
					System.Drawing.SolidBrush brushDraw = new System.Drawing.SolidBrush(m_clrDescription); // Blue text color.
					graphics.DrawString(m_strDescription,
						m_fontDescription,
						brushDraw,
						rectString,
						strFormat);
					brushDraw.Dispose();
					graphics.TextRenderingHint = curTextHint;
				}
				//Release allocated memory
				strFormat.Dispose();
			}

			//Draw function buttons
			for (int i = 0; i < this.Controls.Count; ++i)
			{
				if (this.Controls[i] != null)
				{
					if (true == rectClip.IntersectsWith(this.Controls[i].Bounds) )
					{
						DrawControl(graphics, this.Controls[i], rectClip);
					}
				}
			}

			graphics.Dispose();

			// The whole updated composite is handed over, although only rectClip was redrawn.
			WIN32.ApplyPerPixelFormMap(this, m_mapWindow);
		}

		//Draw window.
		protected void OnPaint()
		{
			if (Visible == false) return;
			if (m_bCaculateButton == true) return;

			//==Data==
			if (m_mapWindow != null)
			{
				m_mapWindow.Dispose();
			}
			// Reallocated on every call, so the composite always matches the current Size even
			// after a resize.
			m_mapWindow = new System.Drawing.Bitmap(Size.Width, Size.Height);

			if (m_mapWindow == null) return;
			
			//==Draw==
			//Create graphics
			System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(m_mapWindow);
			//Draw transparent background
			graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
			// Stretched to the full size; it matches 1:1 when CreateBackground has run since the
			// last resize.
			graphics.DrawImage(m_mapBackground, new Rectangle(0, 0, Size.Width, Size.Height));
			graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.Default;

			//Draw function buttons
			for (int i = 0; i < this.Controls.Count; ++i)
			{
				if (this.Controls[i] != null)
				{
					DrawControl(graphics, this.Controls[i]);
				}
			}

			//Draw image of application
			if( m_mapApp != null)
			{
				graphics.DrawImage( m_mapApp, new Rectangle(m_posAppImage, m_mapApp.Size));
			}
			//Draw application text
			if( m_strAppText.Length > 0 )
			{
				// Create string formatting options.
				System.Drawing.StringFormat strFormat = System.Drawing.StringFormat.GenericDefault;
				System.Drawing.SolidBrush brushDraw = new System.Drawing.SolidBrush(m_clrAppText); 
                TextRenderingHint curTextHint = graphics.TextRenderingHint; 

				strFormat.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
				strFormat.Trimming = System.Drawing.StringTrimming.EllipsisWord;
				strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
				strFormat.Alignment = System.Drawing.StringAlignment.Near;

				graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;

				// Measure string.
				System.Drawing.SizeF stringSize = new System.Drawing.SizeF();
				// Width is limited to the space right of the text position less 20 pixels; one
				// pixel is added on each axis below before truncation.
				stringSize = graphics.MeasureString(m_strAppText,
					m_fontAppText,
					this.Size.Width - m_posAppTextImage.X - 20);
				stringSize.Width+=1; stringSize.Height+=1;
				System.Drawing.Rectangle rectString = new System.Drawing.Rectangle(m_posAppTextImage,
					stringSize.ToSize());

				// Draw string to screen.
				graphics.DrawString(m_strAppText,
					m_fontAppText,
					brushDraw,
					rectString,
					strFormat);

				graphics.TextRenderingHint = curTextHint;
				//Release allocated memory
				brushDraw.Dispose();
				strFormat.Dispose();
			}
			else
			{
				//Draw image of application
				if( m_mapAppText != null)
				{
					graphics.DrawImage( m_mapAppText, new Rectangle(m_posAppTextImage, m_mapAppText.Size));
				}
			}

			//Draw description text
			if( m_strDescription.Length > 0 )
			{
				// Create string formatting options.
				System.Drawing.StringFormat strFormat = System.Drawing.StringFormat.GenericDefault;
				System.Drawing.SolidBrush brushDraw = new System.Drawing.SolidBrush(m_clrDescription); 
				System.Drawing.Text.TextRenderingHint curTextHint = graphics.TextRenderingHint; 

				strFormat.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
				strFormat.Trimming = System.Drawing.StringTrimming.EllipsisWord;
				strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
				strFormat.Alignment = System.Drawing.StringAlignment.Near;

				// The description uses the configurable m_renderDescription hint, while the
				// application text above always uses AntiAliasGridFit.
				graphics.TextRenderingHint = m_renderDescription;

				// Measure string.
				System.Drawing.SizeF stringSize = new System.Drawing.SizeF();
				stringSize = graphics.MeasureString(m_strDescription,
					m_fontDescription,
					this.Size.Width - m_posDescription.X - 20);
				// Width padding matches the partial path, so both repaints produce the same
				// description rectangle.
				stringSize.Width+=5;
				System.Drawing.Rectangle rectString = new System.Drawing.Rectangle(m_posDescription,
					stringSize.ToSize());

				// Draw string to screen.
				graphics.DrawString(m_strDescription,
					m_fontDescription,
					brushDraw,
					rectString,
					strFormat);

				graphics.TextRenderingHint = curTextHint;
				//Release allocated memory
				brushDraw.Dispose();
				strFormat.Dispose();
			}
			if( graphics != null )
			{
				graphics.Dispose();
			}
			//Apply backgroud to window
			WIN32.ApplyPerPixelFormMap(this, m_mapWindow);
		}

		/// <summary>
		/// Draws the caption icon and text into the background layer inside m_rectCaption. The text
		/// starts m_nCaptionContentMargin (9) pixels in and is m_rectCaption.Width -
		/// m_nCaptionMargin wide. For example, a 375-pixel strip gives a 286-pixel text box.
		/// </summary>
		protected void DrawCaption(System.Drawing.Graphics g)
		{
			System.Drawing.Rectangle rectText = new System.Drawing.Rectangle(
				m_rectCaption.Left + m_nCaptionContentMargin,
				m_rectCaption.Top, 
				m_rectCaption.Width - m_nCaptionMargin,
				m_rectCaption.Height);

			//Draw icon
			if( m_bShowIcon == true 
				&& m_bmIcon != null )
			{
				// CaptionIcon takes precedence; the form's Icon is used only when no CaptionIcon
				// is set.
				Bitmap icon = m_bmIcon;
				if( icon != null )
				{
					g.DrawImage(icon, 
						new Rectangle(rectText.Left, rectText.Height/2 - m_sizeCaptionIcon.Width/2, 
						m_sizeCaptionIcon.Width, m_sizeCaptionIcon.Height), 
						new Rectangle(0, 0, icon.Width, icon.Height),
						GraphicsUnit.Pixel);

					// Inflate with a negative width trims 19 pixels from each side. The text's
					// left edge moves from 9 to 28, and its width shrinks by 38.
					rectText.Inflate(0 - (m_sizeCaptionIcon.Width + 3), 0);
				}
			}
			else if (m_bShowIcon == true
				&& Icon != null
				&& Icon.Handle != IntPtr.Zero)
			{
				// ToBitmap creates a new bitmap owned here, so it is disposed after drawing.
				// m_bmIcon belongs to the caller and is not disposed.
				Bitmap icon = Icon.ToBitmap();
				if( icon != null )
				{
					g.DrawImage(icon, 
						new Rectangle(rectText.Left, rectText.Height/2 - m_sizeCaptionIcon.Width/2, 
						m_sizeCaptionIcon.Width, m_sizeCaptionIcon.Height), 
						new Rectangle(0, 0, icon.Width, icon.Height),
						GraphicsUnit.Pixel);

					rectText.Inflate(0 - (m_sizeCaptionIcon.Width + 3), 0);
					icon.Dispose();
				}
			}

			//Draw string
			if( Text.Length > 0 )
			{
				TextRenderingHint curTextHint = g.TextRenderingHint;
				// The caption uses its own ClearTypeGridFit hint; the previous hint is restored
				// afterwards.
				g.TextRenderingHint = m_nTextRenderHint;
				System.Drawing.SolidBrush brushDraw = new System.Drawing.SolidBrush(m_clrCaptionText);
				System.Drawing.StringFormat strFormat = System.Drawing.StringFormat.GenericDefault;
				strFormat.FormatFlags = System.Drawing.StringFormatFlags.NoWrap;
				strFormat.Trimming = System.Drawing.StringTrimming.EllipsisWord;
				strFormat.LineAlignment = System.Drawing.StringAlignment.Center;
				strFormat.Alignment = System.Drawing.StringAlignment.Near;

				g.DrawString(Text,
					m_fontCaption,
					brushDraw,
					rectText,
					strFormat);

				brushDraw.Dispose();
				g.TextRenderingHint = curTextHint;
				strFormat.Dispose();
			}
		}
		
		#endregion

		#region  Function button
		//This function should be called by above layer;
		internal void ResetFunctionBtn()
		{
			// Removes every function control from the form and the list. It turns off the pressed
			// panel on radios and unhooks the text handler, so a removed control no longer
			// triggers layout. It then lays out the now-empty list and repaints.
			for (int i = 0; i < this.m_btnFunctions.Count; ++i)
			{
				System.Windows.Forms.Control ctrl = m_btnFunctions[i] as Control;
				if (ctrl != null)
				{
					Controls.Remove(ctrl);

					//Reset state inside the function block of radio to none
					if ((ctrl as ImageRadio) != null)
					{
						ImageRadio radio = ctrl as ImageRadio;
						if (radio != null)
						{
							radio.DrawPressPanel = false;
						}
					}
					ctrl.TextChanged -= m_eventTextChanged;
				}
			}
			// The list is cleared only after the loop, so the indices stay valid while controls
			// are removed.
			m_btnFunctions.Clear();
			
			LocateFunctionBtn();
			OnPaint();
		}

		/// <summary>
		/// Append a button to the frame.
		/// </summary>
		/// <param name="functionCtrl"> Button to be added. </param>
		/// <returns> Return false if append failed </returns>
		/// <remarks>
		/// <para>This function should be called by the above layer</para>
		/// </remarks>
		internal bool AppendFuntionBtn(System.Windows.Forms.Control functionCtrl)
		{
			// Returns false for controls that do not implement IAlririoControl and for controls
			// already added, so each control appears in m_btnFunctions at most once.
			IAlririoControl alririoComp = functionCtrl as IAlririoControl;
			
			if (null == alririoComp)
				return false;

			if (this.m_btnFunctions.Contains(functionCtrl))
				return false;

			ImageRadio radio  = functionCtrl as ImageRadio;
			ImageButton imgBtn = functionCtrl as ImageButton;
			if( radio != null )
			{
				radio.Strechable		= true;
				// Hidden text is cleared before visibility is switched on, so a control whose text
				// was hidden shows no text here.
				if (radio.TextVisiable == false)
					radio.Text = "";

				radio.TextVisiable		= true;
				radio.DrawPressPanel	= true;

				//Reset radio mark
				radio.Checked			= false;
			}
			if (imgBtn != null)
			{
				imgBtn.Strechable		= true;
				if(imgBtn.TextVisiable == false)
					imgBtn.Text = "";

				imgBtn.TextVisiable		= true;
			}
			
			// Marks the control as drawn on this transparent frame before it joins the layout.
			alririoComp.SetTransparentComponent(true);

			this.Controls.Add(functionCtrl);
			this.m_btnFunctions.Add(functionCtrl);

			//Redraw
			LocateFunctionBtn();
			OnPaint();

			// Subscribed last, so the Text changes made above do not trigger a redundant layout
			// pass.
			functionCtrl.TextChanged += m_eventTextChanged;

			return true;
		}

		/// <summary>
		/// Remove a button from this frame.
		/// </summary>
		/// <param name="functionCtrl"> 
		/// Button to be removed.
		/// </param>
		/// <remarks>
		/// <note>This function should be called by the above layer</note>
		/// </remarks>
		internal bool RemoveFunctionBtn(System.Windows.Forms.Control functionCtrl)
		{
			// Returns false if the control is not an IAlririoControl or is not in m_btnFunctions.
			// The transparent flag is cleared before the membership check.
			IAlririoControl alririoComp = functionCtrl as IAlririoControl;

			if (null == alririoComp)
				return false;

			alririoComp.SetTransparentComponent(false);
			
			if (!m_btnFunctions.Contains(functionCtrl))
				return false;

			//Reset state inside the function block of radio to none
			if ((functionCtrl as ImageRadio) != null)
			{
				ImageRadio radio = functionCtrl as ImageRadio;
				if (radio != null)
				{
					radio.DrawPressPanel = false;
				}
			}
			// Unhooked before removal, so later text changes on the detached control no longer
			// re-lay out this frame.
			functionCtrl.TextChanged -= m_eventTextChanged;

			Controls.Remove(functionCtrl);
			m_btnFunctions.Remove(functionCtrl);

			LocateFunctionBtn();
			OnPaint();

			return true;
		}

		/// <summary>
		/// Assigned the postion to every buttons
		/// </summary>
		internal void LocateFunctionBtn()
		{
			// An empty list needs no layout; this also keeps the Count division further down from
			// dividing by zero.
			if (m_btnFunctions.Count == 0)
				return;

			int nPanelBottom = 0;
			int nPanelLeft = 0;
			int nPanelRight = 0;

			// Set so that neither OnPaint overload runs while buttons are measured and resized;
			// cleared again before positions are assigned.
			m_bCaculateButton = true;
			FormEx frmParent =  Owner as FormEx;
			if (frmParent != null)
			{
				nPanelBottom = frmParent.PanelBottom;
				nPanelLeft	 = frmParent.PanelLeft;
				nPanelRight  = frmParent.PanelRight;
			}
			
			// Dock band along the bottom of the form, from the owner's panel metrics, which stay 0
			// when the owner is not a FormEx. For example, PanelBottom 60 with no left or right
			// panel on a 464x408 form gives left 1, top 348, width 462 minus the logo width, and
			// height 49.
			System.Drawing.Rectangle rectFunDock = new Rectangle(nPanelLeft + m_nFunctionButtonLeftMargine,
				this.Height - nPanelBottom + m_nFunctionButtonTopMargine,
				this.Width - (nPanelLeft + m_nFunctionButtonLeftMargine) - (nPanelRight + m_nFunctionButtonRightMargine),
				nPanelBottom - m_nFunctionButtonTopMargine - m_nFunctionButtonBottomMargine);

			//Calculate min rect
			System.Drawing.Size sizeMin = new System.Drawing.Size(0, 0);
			// Minimum row size: the sum of natural widths plus gaps between buttons, and the
			// tallest height. Strechable is turned off only while reading each size. For example,
			// widths 80 and 90 with a gap of 0 give 170.
			for(int i = 0; i < m_btnFunctions.Count; ++i)
			{
				ImageRadio radio	= m_btnFunctions[i] as ImageRadio;
				ImageButton imgBtn	= m_btnFunctions[i] as ImageButton;
				if (radio != null)
				{
					radio.Strechable = false;
				}
				if (imgBtn != null)
				{
					imgBtn.Strechable = false;
				}
				//------
				Control ctrl = m_btnFunctions[i] as Control;
				if (ctrl != null)
				{
					sizeMin.Width += ctrl.Width;
					if (sizeMin.Height < ctrl.Height)
						sizeMin.Height = ctrl.Height;
				}
				//------
				if (i < m_btnFunctions.Count - 1)
					sizeMin.Width += m_nFunctionButtonDis;

				if (radio != null)
				{
					radio.Strechable = true;
				}
				if (imgBtn != null)
				{
					imgBtn.Strechable = true;
				}
			}

			//If the display range is not enough
			if (rectFunDock.Width < sizeMin.Width || rectFunDock.Height < sizeMin.Height)
			{
				// When the row does not fit, every button gets an equal share of the dock width
				// less the gap. For example, 300 / 4 - 0 = 75.
				int nAverageWidth	= (rectFunDock.Width / m_btnFunctions.Count) - m_nFunctionButtonDis;
				int nAverageHeight	= rectFunDock.Height;

				for(int nIndex = 0; nIndex < m_btnFunctions.Count; ++nIndex)
				{
					ImageRadio radio	= m_btnFunctions[nIndex] as ImageRadio;
					if (radio != null)
					{
						radio.Strechable = false;
						// Asks each control how tall it needs to be at one pixel less than the
						// shared width, and keeps the largest answer.
						int nCurHeight = radio.MeasureSize(nAverageWidth - 1);
						if (nCurHeight > nAverageHeight)
							nAverageHeight = nCurHeight;
						radio.Strechable = true;
					}
					ImageButton imgBtn	= m_btnFunctions[nIndex] as ImageButton;
					if (imgBtn != null)
					{
						imgBtn.Strechable = false;
						int nCurHeight = imgBtn.MeasureSize(nAverageWidth - 1);
						if (nCurHeight > nAverageHeight)
							nAverageHeight = nCurHeight;
						imgBtn.Strechable = true;
					}
				}

				// Limits the band height so the form would not exceed MaximumSize.Height.
				if (Size.Height - rectFunDock.Height + nAverageHeight > MaximumSize.Height)
				{
					nAverageHeight = MaximumSize.Height - (Size.Height - rectFunDock.Height);
				}

                // The height actually applied is m_nOrgBottom (the owner's PanelBottom captured in
                // the Owner setter) minus both margins. For example, 60 - 11 - 0 = 49.
                nAverageHeight = m_nOrgBottom - m_nFunctionButtonBottomMargine - m_nFunctionButtonTopMargine;

				for(int nIndex = 0; nIndex < m_btnFunctions.Count; ++nIndex)
				{
					ImageRadio radio	= m_btnFunctions[nIndex] as ImageRadio;
					if (radio != null)
					{
						radio.Strechable = true;
						radio.Size = new Size(nAverageWidth, nAverageHeight);
					}
					ImageButton imgBtn	= m_btnFunctions[nIndex] as ImageButton;
					if (imgBtn != null)
					{
						imgBtn.Strechable = true;
						imgBtn.Size = new Size(nAverageWidth, nAverageHeight);
					}
				}
			}

			m_bCaculateButton = false;

			//-------
			m_curFunctionLocation = new System.Drawing.Point(rectFunDock.Left, rectFunDock.Top);
			for(int i = 0; i < m_btnFunctions.Count; ++i)
			{
				Control ctrl = m_btnFunctions[i] as Control;
				if (ctrl != null)
				{
					ctrl.Location = m_curFunctionLocation;
					m_curFunctionLocation.Offset(m_nFunctionButtonDis + ctrl.Width, 0);
				}
			}
		}
		/// <summary>
		/// Places the visible system buttons right to left, starting m_nSysBtnRightMargin from the
		/// right edge and m_nSysBtnTopMargin from the top, in the order Close, Minimize, Help. A
		/// hidden button takes no space. For example, a 464-pixel form with 20-pixel buttons puts
		/// Close at x = 425 and Minimize at x = 403.
		/// </summary>
		internal void LocateSysBtn()
		{
			System.Drawing.Point posSys = new Point(Size.Width - m_nSysBtnRightMargin, m_nSysBtnTopMargin);

			//First Button
			if ((m_enumSysBtn & CLOSE) != 0)
			{
				m_btnClose.Visible = true;
				m_btnClose.Location = new Point(posSys.X - m_btnClose.Width, posSys.Y);
				posSys.Offset(0 - m_btnClose.Width - m_nSysBtnDis, 0);
			}
			else
			{
				m_btnClose.Visible = false;
			}

			//Second Button :Minimal
			if ((m_enumSysBtn & MIN) != 0)
			{
				m_btnMin.Visible = true;
				m_btnMin.Location = new Point(posSys.X - m_btnMin.Width, posSys.Y);
				posSys.Offset(0 - m_btnMin.Width - m_nSysBtnDis, 0);
			}
			else
			{
				m_btnMin.Visible = false;
			}

			//Third Button : Help
			if ((m_enumSysBtn & HELP) != 0)
			{
				m_btnHelp.Visible = true;
				m_btnHelp.Location = new Point(posSys.X - m_btnHelp.Width, posSys.Y);
				posSys.Offset(0 - m_btnHelp.Width - m_nSysBtnDis, 0);
			}
			else
			{
				m_btnHelp.Visible = false;
			}
		}

		/// <summary>
		/// Handles the TextChanged event of the functionCtrl control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="EventArgs"/>.</param>
		private void functionCtrl_TextChanged(object sender, System.EventArgs e)
		{
			//Redraw
			LocateFunctionBtn();
			OnPaint();
		}
		#endregion
        /** Top margin equal zero means we allow full width comsumin for drawing. */
        internal static int m_nTopMargin = 0;
        /// <summary>
        /// Static width excluded from the caption strip's right side; DrawCaption subtracts it
        /// again from the text width.
        /// </summary>
        internal static int m_nCaptionMargin = 89;
        private EventHandler m_eventTextChanged = null;	

		/// <summary>
		/// Supplied through CaptionIcon and drawn scaled to m_sizeCaptionIcon when ShowCaptionIcon
		/// is true.
		/// </summary>
		private Bitmap m_bmIcon = null;
	}
}
