/*
 * Renders a radio button from caller-supplied bitmaps for each state (normal, hover, press,
 * disabled and their checked variants), with optional haloed text and a nine-piece border panel
 * behind a checked control. Mouse overrides move a private three-value state, and OnPaint picks a
 * bitmap from Checked, Enabled and that state. Unless Strechable is true, property setters and
 * size, text and font events call RecaculateSize to shrink-wrap the control around image, gap,
 * text and panel margins. In transparent mode, background painting is skipped and invalidation,
 * enable, visibility and size changes ask an IAlririoTransParent parent to repaint the area under
 * Bounds. The border bitmaps and panel colour are static, so every instance shares whatever the
 * latest constructor loaded.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Alririo.Empowering;
using Alririo.Empowering.DrawingTools;

namespace Alririo.Empowering.Windows.Forms
{
	[ToolboxBitmap(typeof(RadioButton))]	
	public class ImageRadio : RadioButton, IAlririoControl
	{
		/// <summary>
		/// Pointer state used to choose a bitmap: NORMAL when the pointer is outside, HOVER over
		/// the control, PRESS after a left-button press inside it.
		/// </summary>
		private enum AlririoButtonState { NORMAL, HOVER, PRESS };
		/**
		 * Present window state
		 */		
		private AlririoButtonState m_stateWnd = AlririoButtonState.NORMAL;		
		/// <summary>
		/// Set true on a left press and on re-entry while captured; set false on click and when
		/// dragging out of the client area.
		/// </summary>
		private bool m_bCanClick = true;
		/// <summary>
		/// A null bitmap makes OnPaint fall back to another state's image, and RecaculateSize sizes
		/// from the first non-null of normal, disabled, press, hover.
		/// </summary>
		private Bitmap m_bmDisable = null, m_bmNormal = null, m_bmHover = null, m_bmPress = null, m_bmCheckedDisable = null, m_bmCheckedNormal = null, m_bmCheckedHover = null, m_bmCheckedPress = null;
		/// <summary>
		/// When false, RecaculateSize forces the control to its content size after every relevant
		/// change; when true the layout size is kept and the image is stretched.
		/// </summary>
		private bool m_bStrechable = false;
		/// <summary>
		/// When true, OnPaint skips the background and InvalidParent forwards repaints to the
		/// parent.
		/// </summary>
		internal bool m_bInTrans = false;
		private bool m_bTextVisible = false; 
		/// <summary>
		/// Pixel gap between image and text, used both in sizing and when painting the text offset.
		/// </summary>
		private int  m_nImgTextDis = 0; 
		/// <summary>
		/// Nine-piece border for the checked panel; static, so each new instance overwrites them
		/// for all instances.
		/// </summary>
		private static Bitmap borderTopLeft = null;
		private static Bitmap borderTopMiddle = null;
		private static Bitmap borderTopRight = null;
		private static Bitmap borderRight = null;
		private static Bitmap borderBottomRight = null;
		private static Bitmap borderBottomMiddle = null;
		private static Bitmap borderBottomLeft = null;
		private static Bitmap borderLeft = null;
		private static Bitmap center = null;
		/// <summary>
		/// Fill colour of the checked panel, also shared by all instances.
		/// </summary>
		private static Color backgroundColor = Color.Empty;
		/// <summary>
		/// Inset of the panel fill, taken from the top-left corner bitmap's size in the
		/// constructor.
		/// </summary>
		private static int offsetX = -1, offsetY = -1;
		private bool m_bDrawPressPanel = false;

		/// <summary>
		/// Margins added around the content when DrawPressPanel is true; a 20x16 image with no text
		/// becomes a 28x20 control.
		/// </summary>
		private int m_nPressLeft = 4, m_nPressRight = 4, m_nPressTop = 2, m_nPressBottom = 2;

		/// <summary>
		/// The gap is added to the width only when text is shown, but MeasureSize subtracts it
		/// whenever an image exists.
		/// </summary>
		[Category("AlririoEmpowering")]
		public int ImgTextDis
		{
			get
			{
				return m_nImgTextDis; 
			}
			set
			{
				m_nImgTextDis = value;
				if( m_bStrechable == false)
				{
					RecaculateSize();
				}
				this.Invalidate();
			}						 
		}

		/// <summary>
		/// Switching to false immediately resizes to content; switching to true leaves the current
		/// size.
		/// </summary>
		[Category("AlririoEmpowering")]
		public bool Strechable
		{
			get
			{
				return m_bStrechable; 
			}
			set
			{
				m_bStrechable = value;
				if( m_bStrechable == false)
				{
					RecaculateSize();
				}
				this.Invalidate();
			}					 
		}

		/// <summary>
		/// Raising OnTextChanged runs ImageRadio_TextChanged, which resizes again and invalidates.
		/// </summary>
		[Category("AlririoEmpowering")]
		public bool TextVisiable
		{
			get
			{
				return m_bTextVisible; 
			}
			set
			{
				m_bTextVisible = value;
				if( m_bStrechable == false)
				{
					RecaculateSize();
				}
				this.OnTextChanged(new EventArgs());
			}			  
		}

		/// <summary>
		/// First choice when sizing, and the final fallback image when painting.
		/// </summary>
		[Category("AlririoEmpowering")]
		public Bitmap NormalImage
		{
			get
			{
				return m_bmNormal; 
			}
			set
			{
				m_bmNormal = Drawing.preRender(value);
				if( m_bStrechable == false)
				{
					RecaculateSize();
				}
				this.Invalidate();
			}			  
		}

		[Category("AlririoEmpowering")]
		public Bitmap DisabledImage
		{
			get
			{
				return m_bmDisable; 
			}
			set
			{
				m_bmDisable = Drawing.preRender(value);
				if( m_bStrechable == false)
				{
					RecaculateSize();
				}
				this.Invalidate();
			}			 
		}

		[Category("AlririoEmpowering")]
		public Bitmap HoveredImage
		{
			get
			{
				return m_bmHover; 
			}
			set
			{
				m_bmHover = Drawing.preRender(value);
				if( m_bStrechable == false)
				{
					RecaculateSize();
				}
				this.Invalidate();
			}			 
		}
		
		[Category("AlririoEmpowering")]
		public Bitmap PressedImage
		{
			get
			{
				return m_bmPress; 
			}
			set
			{
				m_bmPress = Drawing.preRender(value);
				if( m_bStrechable == false)
				{
					RecaculateSize();
				}
				this.Invalidate();
			}			  
		}

		[Category("AlririoEmpowering")]
		public Bitmap CheckedNormalImage
		{
			get
			{
				return m_bmCheckedNormal; 
			}
			set
			{
				m_bmCheckedNormal = value;
				if( m_bStrechable == false)
				{
					RecaculateSize();
				}
				this.Invalidate();
			}			  
		}

		[Category("AlririoEmpowering")]
		public Bitmap CheckedDisabledImage
		{
			get
			{
				return m_bmCheckedDisable; 
			}
			set
			{
				m_bmCheckedDisable = Drawing.preRender(value);
				if( m_bStrechable == false)
				{
					RecaculateSize();
				}
				this.Invalidate();
			}			 
		}

		[Category("AlririoEmpowering")]
		public Bitmap CheckedHoveredImage
		{
			get
			{
				return m_bmCheckedHover; 
			}
			set
			{
				m_bmCheckedHover = Drawing.preRender(value);
				if( m_bStrechable == false)
				{
					RecaculateSize();
				}
				this.Invalidate();
			}			 
		}

		[Category("AlririoEmpowering")]
		public Bitmap CheckedPressedImage
		{
			get
			{
				return m_bmCheckedPress; 
			}
			set
			{
				m_bmCheckedPress = Drawing.preRender(value);
				if( m_bStrechable == false)
				{
					RecaculateSize();
				}
				this.Invalidate();
			}			  
		}

		/// <summary>
		/// Only a real change resizes and repaints; assigning the same value is ignored.
		/// </summary>
		public bool DrawPressPanel
		{
			get{ 
				return m_bDrawPressPanel;
			}

			set{
				if( m_bDrawPressPanel == value) 
				{
				}
				else
				{
					m_bDrawPressPanel = value;
					if( m_bStrechable == false)
					{
						RecaculateSize();
					}
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// Handlers are attached before Text is set, so the text assignment can already trigger
		/// sizing.
		/// </summary>
		public ImageRadio()
		{
			this.Font = new Font("Arial", 11f, FontStyle.Bold, GraphicsUnit.Pixel);
			this.SizeChanged += new EventHandler(ImageButton_SizeChanged);
			this.TextChanged += new EventHandler(ImageRadio_TextChanged);
			this.FontChanged += new EventHandler(ImageRadio_FontChanged);
			this.Invalidated += new InvalidateEventHandler(ImageRadio_Invalidated);
			this.EnabledChanged += new EventHandler(ImageRadio_EnabledChanged);	
			this.VisibleChanged += new EventHandler(ImageRadio_VisibleChanged);
			this.BackColor = Color.Transparent;
			this.Text = "";
			// Appearance model chooses which resource set and colours fill the shared statics, and
			// the control's ForeColor.
			if( Common.AppearanceChange != Common.ModelEnum.Aspire )
			{
				borderTopLeft = Drawing.preRender(ImageRadioRes.C_LT);
				borderTopMiddle = Drawing.preRender(ImageRadioRes.C_T);
				borderTopRight = Drawing.preRender(ImageRadioRes.C_RT);
				borderRight = Drawing.preRender(ImageRadioRes.C_RM);
				borderBottomRight = Drawing.preRender(ImageRadioRes.C_RB);
				borderBottomMiddle = Drawing.preRender(ImageRadioRes.C_B);
				borderBottomLeft = Drawing.preRender(ImageRadioRes.C_LB);
				borderLeft = Drawing.preRender(ImageRadioRes.C_LM);
				center = Drawing.preRender(ImageRadioRes.C_M);
				backgroundColor = Color.FromArgb(194, 207, 218);
				this.ForeColor = Color.FromArgb(3,63,104);
			}
			else
			{
				borderTopLeft = Drawing.preRender(ImageRadioRes.Press_LT);
				borderTopMiddle = Drawing.preRender(ImageRadioRes.Press_Top);
				borderTopRight = Drawing.preRender(ImageRadioRes.Press_RT);
				borderRight = Drawing.preRender(ImageRadioRes.Press_RM);
				borderBottomRight = Drawing.preRender(ImageRadioRes.Press_RB);
				borderBottomMiddle = Drawing.preRender(ImageRadioRes.Press_Bottom);
				borderBottomLeft = Drawing.preRender(ImageRadioRes.Press_LB);
				borderLeft = Drawing.preRender(ImageRadioRes.Press_LM);
				center = Drawing.preRender(ImageRadioRes.Press_M);
				backgroundColor = Color.FromArgb(170, 224, 104);
				this.ForeColor = Color.Black;
			}
			// Must follow the bitmap loading, since the offsets come from the corner bitmap just
			// assigned.
			offsetX = borderTopLeft.Width;
			offsetY = borderTopLeft.Height;
		}

		/// <summary>
		/// Width = image + (gap + text width + 1 when text is visible and non-empty) + panel
		/// margins; height = max(image, text height + 1) + panel margins. Example: 32x24 image, gap
		/// 4, text measured 50x13 gives 87x24, or 95x28 with the panel. Checked images are not
		/// considered. If no Graphics is obtained, it returns without changing Size.
		/// </summary>
		private void RecaculateSize() 
		{
			Size sizeCale = new Size(0, 0);
			Bitmap bitmapUse = null;
			if( m_bmNormal != null )
			{
				bitmapUse = m_bmNormal;
			}
			else if( m_bmDisable != null )
			{
				bitmapUse = m_bmDisable;
			}
			else if( m_bmPress != null )
			{
				bitmapUse = m_bmPress;
			}
			else if( m_bmHover != null )
			{
				bitmapUse = m_bmHover;
			}
			if( bitmapUse != null )
			{
				sizeCale.Width = sizeCale.Width + bitmapUse.Width;
				sizeCale.Height = bitmapUse.Height;
			}
			if( m_bTextVisible == true && this.Text.Length > 0 ) 
			{
				sizeCale.Width = sizeCale.Width + m_nImgTextDis;
				Graphics grh = this.CreateGraphics();
				if( grh == null )
				{
					return;
				}
				Size sizeString = grh.MeasureString(this.Text, this.Font).ToSize();
				sizeString.Width = sizeString.Width + 1;
				sizeString.Height = sizeString.Height + 1;
				sizeCale.Width = sizeCale.Width + sizeString.Width;
				if( sizeString.Height > sizeCale.Height )
				{
					sizeCale.Height = sizeString.Height;
				}
				grh.Dispose();
			}
			if( m_bDrawPressPanel == true )
			{
				sizeCale.Width = sizeCale.Width + m_nPressLeft + m_nPressRight;
				sizeCale.Height = sizeCale.Height + m_nPressTop + m_nPressBottom;
			}


			this.Size = sizeCale;
		}

		/// <summary>
		/// Returns the height needed for a given available width, letting the text wrap. Width is
		/// reduced by the panel margins and, when an image exists, by its width and the gap: 200
		/// with a 32-pixel image and gap 4 leaves 156 for text. Height is max(image, wrapped text +
		/// 1) plus top and bottom margins when the panel is on; 0 is returned if no Graphics or
		/// format is available.
		/// </summary>
		internal int MeasureSize(int nWidth)
		{
			Size sizeCale = new Size( 0, 0);
			Bitmap bitmapUse = null;
			if( m_bmNormal != null )
			{
				bitmapUse = m_bmNormal;
			}
			else if( m_bmDisable != null )
			{
				bitmapUse = m_bmDisable;
			}
			else if( m_bmPress != null )
			{
				bitmapUse = m_bmPress;
			}
			else if( m_bmHover != null )
			{
				bitmapUse = m_bmHover;
			}
			nWidth = nWidth - m_nPressLeft - m_nPressRight;
			if( bitmapUse != null )
			{
				sizeCale.Height = bitmapUse.Height;

				nWidth = nWidth - bitmapUse.Width;
				nWidth = nWidth - m_nImgTextDis;
			}
			if( m_bTextVisible == true && this.Text.Length > 0 ) 
			{
				sizeCale.Width = sizeCale.Width +  m_nImgTextDis;
				Graphics grh = this.CreateGraphics();
				if( grh == null )
				{
					return 0;
				}
				StringFormat format = Drawing.GetStringFormat( ContentAlignment.MiddleLeft);
				if( format == null)
				{
					return 0;
				}
				// Trimming is turned off so the measurement counts wrapped lines rather than an
				// ellipsised single line.
				format.Trimming = StringTrimming.None;

				Size sizeString = grh.MeasureString(this.Text, this.Font, nWidth, format).ToSize();

				sizeString.Height = sizeString.Height + 1;
				if( sizeString.Height > sizeCale.Height)
				{
					sizeCale.Height = sizeString.Height;
				}
				grh.Dispose();
			}
			if( m_bDrawPressPanel == true )
			{
				sizeCale.Height = sizeCale.Height +  m_nPressTop + m_nPressBottom;
			}
			return sizeCale.Height ;
		}

		/// <summary>
		/// Setting Size inside RecaculateSize re-enters this handler once; the second pass computes
		/// the same size, so the chain stops.
		/// </summary>
		private void ImageButton_SizeChanged(object sender, EventArgs e)
		{
			if( m_bStrechable == false)
			{
				RecaculateSize();
			}
			InvalidParent();
		}

		private void ImageRadio_TextChanged(object sender, EventArgs e)
		{
			if( m_bStrechable == false)
			{
				RecaculateSize();
			}
			this.Invalidate();
		}

		private void ImageRadio_FontChanged(object sender, EventArgs e)
		{
			if( m_bStrechable == false)
			{
				RecaculateSize();
			}
			this.Invalidate();
		}

		/// <summary>
		/// Every Invalidate call therefore also asks a transparent parent to repaint under this
		/// control.
		/// </summary>
		private void ImageRadio_Invalidated(object sender, InvalidateEventArgs e)
		{
			InvalidParent();
		}

		private void ImageRadio_EnabledChanged(object sender, EventArgs e)
		{
			InvalidParent();
		}
		private void ImageRadio_VisibleChanged(object sender, EventArgs e)
		{
			InvalidParent();
		}
		/// <summary>
		/// Checked: the panel is drawn first when enabled by DrawPressPanel, then a disabled
		/// control uses the checked-disabled or the disabled image, and an enabled one starts from
		/// the press image (else normal) and overrides it with the checked variant for the current
		/// state when set. Unchecked: the disabled image, or the state's image falling back to
		/// normal. Example: checked, enabled, HOVER, no checked-hover image but a press image set
		/// draws the press image.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e) 
		{
			if( m_bInTrans == false)			
			{
				OnPaintBackground(e);
			}

			/**
			 * Setup which bitmap you want to draw 
			 */
			Bitmap bitmapUse = null;
			/**
			 * Normal image for the initial state
			 */
			bitmapUse = m_bmNormal;

			Graphics tmpGraphics = e.Graphics;		
			/** 
			 * Client rectangle info.
			 */
			Rectangle    clientRect = this.ClientRectangle;
			if( this.Checked == true )
			{
				if( m_bDrawPressPanel == true )
				{
					SolidBrush sbrush = new SolidBrush(backgroundColor);
					try
					{
						// Fill is inset by the corner size on every side so the border pieces
						// frame it; a GDI+ failure is swallowed so the border still draws.
						tmpGraphics.FillRectangle(sbrush, clientRect.X + offsetX, clientRect.Y + offsetY, clientRect.Width - offsetX*2, clientRect.Height - offsetY*2);
					}
					catch(System.Runtime.InteropServices.ExternalException)
					{
					}
					finally
					{
						if( sbrush != null)
							sbrush.Dispose();
					}			
					Drawing.DrawBorder( tmpGraphics, clientRect, borderTopLeft, borderLeft, borderBottomLeft, borderTopRight, borderRight, borderBottomRight,
									borderTopMiddle, borderBottomMiddle);
				}
				if( this.Enabled == false)
				{
					bitmapUse = m_bmDisable;
					if( m_bmCheckedDisable != null )
					{
						bitmapUse = m_bmCheckedDisable;
					}				
				}
				else
				{
					if( m_bmPress != null )
					{
						bitmapUse = m_bmPress;
					}	
					switch( m_stateWnd)
					{
						case AlririoButtonState.NORMAL:
							if( m_bmCheckedNormal != null )
							{
								bitmapUse = m_bmCheckedNormal;
							}				
							break;
						case AlririoButtonState.PRESS:
							if( m_bmCheckedPress != null)
							{
								bitmapUse = m_bmCheckedPress;
							}
							break;
						case AlririoButtonState.HOVER:
							if( m_bmCheckedHover != null)
							{
								bitmapUse = m_bmCheckedHover;
							}
							break;
					}
				}
			}
			else
			{
				if( !this.Enabled)
				{
					bitmapUse = m_bmDisable;
				}
				else
				{
					switch( m_stateWnd)
					{
						case AlririoButtonState.NORMAL:
							bitmapUse = m_bmNormal;					
							break;
						case AlririoButtonState.PRESS:
							if( m_bmPress != null)
							{
								bitmapUse = m_bmPress;
							}
							break;
						case AlririoButtonState.HOVER:
							if( m_bmHover != null)
							{
								bitmapUse = m_bmHover;
							}
							break;
					}
				}
			}
			// The hint is saved and restored at the end so the shared Graphics is left as it was
			// received.
			System.Drawing.Text.TextRenderingHint textRenderingHint_old = 
				tmpGraphics.TextRenderingHint;

			tmpGraphics.TextRenderingHint 
				= System.Drawing.Text.TextRenderingHint.AntiAliasGridFit; 

			Rectangle srcRect = Rectangle.Empty;

			// Without text the chosen image is stretched to the whole client area.
			if( m_bTextVisible == false) 
			{
				if( bitmapUse != null )
				{
					srcRect = new Rectangle(0, 0, bitmapUse.Size.Width, bitmapUse.Size.Height);
					tmpGraphics.DrawImage(bitmapUse, this.ClientRectangle, srcRect, GraphicsUnit.Pixel);
				}
			}
			else
			{
				// With text the image keeps its natural size, left-aligned and vertically centred:
				// a 28-high area and 20-high image put its top at 14-10=4. The text rectangle then
				// starts after the image plus the gap.
				Rectangle rectUse = this.ClientRectangle;
				if( m_bDrawPressPanel == true )
				{
					rectUse = new Rectangle( m_nPressLeft, m_nPressTop, this.Width - m_nPressLeft - m_nPressRight, this.Height - m_nPressTop - m_nPressBottom);
				}

				if( bitmapUse != null )
				{
					srcRect = new Rectangle(rectUse.Left, rectUse.Top + rectUse.Height /2 - bitmapUse.Size.Height / 2, bitmapUse.Size.Width, bitmapUse.Size.Height);
					tmpGraphics.DrawImage(bitmapUse, srcRect);
					rectUse = new Rectangle(rectUse.Left + srcRect.Width + m_nImgTextDis, rectUse.Top, rectUse.Width - (srcRect.Width + m_nImgTextDis), rectUse.Height);
				}
				drawTextWithHalo(e.Graphics, this.Text, rectUse);
			}		

			tmpGraphics.TextRenderingHint
				= textRenderingHint_old; 

		}

		/// <summary>
		/// Builds a bold outline path of the text, strokes and fills it in the halo colour onto a
		/// bitmap one fifth of the client size, then stretches that bitmap over the client area
		/// with bicubic interpolation so the halo blurs; the text is finally filled sharply on top
		/// from the same path.
		/// </summary>
		private void drawTextWithHalo( Graphics graphics, string text, Rectangle rect)
		{			
			FontFamily fontfam_Italic = this.Font.FontFamily;		
			// Halo and text colours depend on the appearance model, like the constructor's
			// resources.
			Color colorHalo = Common.AppearanceChange != Common.ModelEnum.Aspire ? 
				Color.FromArgb(200, 255, 255, 255) : Color.FromArgb(200, 80, 147, 31);
			Color colorString = Common.AppearanceChange != Common.ModelEnum.Aspire ? 
				Color.FromArgb(3,62,104) : Color.White;

			GraphicsPath gFont = new GraphicsPath();
			
			gFont.AddString(text, this.Font.FontFamily, 
				(int) FontStyle.Bold, this.Font.Size, rect, 
				StringFormat.GenericDefault);
			Size sSize = TextRenderer.MeasureText(text, 
				new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold));
			Bitmap tSurface = new Bitmap(this.ClientRectangle.Width/5, 
				this.ClientRectangle.Height/5);
			Graphics tGraphic = Graphics.FromImage(tSurface);
			try
			{
				// Scales path coordinates to one fifth and shifts slightly: the point (50,20) maps
				// to (9.8,3.8).
				Matrix transform = new Matrix(0.2f, 0f, 0f, 0.2f, -0.2f, -0.2f);
			
				tGraphic.SmoothingMode = 
					System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
				tGraphic.Transform = transform;
				Pen outLine = new Pen(colorHalo, 3);
				try
				{
					tGraphic.DrawPath(outLine, gFont);
				}
				finally
				{
					if( outLine != null)
						outLine.Dispose();
				}
				SolidBrush back = new SolidBrush(colorHalo);
				try
				{
					tGraphic.FillPath(back, gFont);
				}
				finally
				{
					if( back != null)
						back.Dispose();
				}
			}
			finally
			{
				if( tGraphic != null)
					tGraphic.Dispose();
			}
			graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
			// Stretching the small bitmap back five times its size is what softens the halo.
			graphics.DrawImage(tSurface, this.ClientRectangle,0,0,tSurface.Width,tSurface.Height, GraphicsUnit.Pixel);
			tSurface.Dispose();
			SolidBrush sb = new SolidBrush(colorString);
			try
			{
				graphics.FillPath(sb, gFont);
			}
			finally
			{
				if( sb != null)
					sb.Dispose();
			}
			gFont.Dispose();
			gFont = null;
		}	

		/// <summary>
		/// Releases capture and sets HOVER or NORMAL from the current pointer position before the
		/// base class raises Click.
		/// </summary>
		protected override void OnClick(EventArgs ea) 
		{
			Capture = false;
			m_bCanClick = false;
			if( this.ClientRectangle.Contains( this.PointToClient( Control.MousePosition)) == true )
			{
				m_stateWnd = AlririoButtonState.HOVER;
			}
			else
			{
				m_stateWnd = AlririoButtonState.NORMAL;
			}
			base.OnClick(ea);
		}

		protected override void OnMouseEnter(EventArgs ea) 
		{
			base.OnMouseEnter( ea );
			m_stateWnd = AlririoButtonState.HOVER;
			this.Invalidate();
		}

		/// <summary>
		/// Only the left button enters PRESS; other buttons leave the state unchanged.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs mea) 
		{
			base.OnMouseDown ( mea);
			if (mea.Button == MouseButtons.Left ) 
			{
				m_bCanClick = true;
				m_stateWnd = AlririoButtonState.PRESS;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Dragging outside while pressed drops to HOVER; moving back inside while captured with
		/// HOVER and m_bCanClick false restores PRESS.
		/// </summary>
		protected override void OnMouseMove(MouseEventArgs mea)
		{
			base.OnMouseMove( mea );
			Rectangle rectTmp = this.ClientRectangle;
			if( rectTmp.Contains( mea.X, mea.Y) == true )
			{
				if( m_stateWnd == AlririoButtonState.HOVER && this.Capture && m_bCanClick == false)
				{
					m_bCanClick = true;
					m_stateWnd = AlririoButtonState.PRESS;
					this.Invalidate();
				}
			}
			else
			{
				if( m_stateWnd == AlririoButtonState.PRESS )
				{
					m_bCanClick = false;
					m_stateWnd = AlririoButtonState.HOVER;
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// Leaving always resets to NORMAL regardless of capture or button state.
		/// </summary>
		protected override void OnMouseLeave(EventArgs ea)
		{
			base.OnMouseLeave(ea);
			m_stateWnd = AlririoButtonState.NORMAL;
			this.Invalidate();
		}
		#region TransparentComponent
		/**<summary>
		 * Sets the transparent attribute of the component.
		 * </summary>
		 */
		public void SetTransparentComponent(bool bValue)
		{
			// Not applied retroactively; the next paint or change observes the new mode.
			m_bInTrans = bValue;
		}

		public bool GetTransparentComponent()
		{
			return m_bInTrans;
		}
		#endregion TransparentComponent
		#region Offset
		/// <summary>
		/// This does nothing unless transparent mode is on and the parent implements
		/// IAlririoTransParent. In that case the parent repaints the area under this control's
		/// bounds.
		/// </summary>
		public void InvalidParent()
		{
			// Each guard returns silently: not transparent, no parent, or a parent that does not
			// implement IAlririoTransParent.
			if( m_bInTrans == false)
			{
				return;
			}
			if( this.Parent == null)
			{
				return;
			}
			IAlririoTransParent parent = this.Parent as IAlririoTransParent;
			if( parent == null)
			{
				return;
			}
			parent.OnPaint(this.Bounds);
		}
		#endregion Offset
	}
}
