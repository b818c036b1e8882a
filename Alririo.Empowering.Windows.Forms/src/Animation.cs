using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Alririo.Empowering.DrawingTools;

namespace Alririo.Empowering.Windows.Forms {
	/// <summary>
	/// Plays the images added through AddImage as a frame sequence on a WinForms timer, with hover
	/// and pressed overlays drawn on top. _curframe can briefly equal the frame count; OnPaint and
	/// IsPaused wrap it back to 0.
	/// </summary>
	[ToolboxBitmap(typeof(UserControl))]
	public class Animation : System.Windows.Forms.UserControl, IAlririoControl
	{
		/// <summary>
		/// Both delays are in milliseconds and are used as Timer.Interval. Their setters reject
		/// negative values.
		/// </summary>
		private int _delayperframe = 50;
		private int _delayperloop = 1000;
		/// <summary>
		/// A value of 0 means the animation loops forever. _curloop is incremented before it is
		/// compared, so it starts at 1 and can never equal 0.
		/// </summary>
		private int _loop = 0;
		private int _curloop = 0;
		private int _curframe = 0;
		private bool _ispaused = false;

		private bool _init = false;
		private bool _isMouseHover = false;
		private bool _isMousePressed = false;
		private Image _stillImage = null;
		private Image _hoverImage = null;
		private Image _pressedImage = null;
		private ArrayList _images = new ArrayList();
		private Timer _timer = new Timer();
		
		//Set the backgroud is or not transparent
		private bool m_bInTrans = false;
		private bool _isPowerOffline = false;

		/// <summary> Required designer variable. </summary> 
		private System.ComponentModel.Container components = null;
	
		//First Constructor
		public Animation()
		{
			// Initialize
			InitializeComponent();
			this.Text = string.Empty;
			// UserPaint with AllPaintingInWmPaint makes OnPaint do all the drawing, with no
			// separate background erase. DoubleBuffer stops frame changes from flickering.
			this.SetStyle(ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
			_timer.Tick += new EventHandler(_timer_Tick);
		} // End of function

		/// <summary>
		/// Clean up any resources being used.
		/// </summary> 
		protected override void Dispose( bool disposing )
		{
			// The timer is stopped and disposed whatever the value of disposing, so no Tick can
			// reach a disposed control.
			_timer.Stop();
			_timer.Dispose();
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose( disposing );
		} // End of function

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			//
			// Animation
			//
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Name = "Animation";
			this.Size = new System.Drawing.Size(64, 72);
			this.MouseUp +=new MouseEventHandler(Animation_MouseUp);
			this.MouseHover +=new EventHandler(Animation_MouseHover);
			this.MouseLeave +=new EventHandler(Animation_MouseLeave);
			this.MouseDown +=new MouseEventHandler(Animation_MouseDown);

		} // End of function 
		#endregion

		//Below Method is to get, set PowerOffline Property.
		#region"PowerOffline Property"
		[Description("Power mode status. AC or battery mode."), Category("AlririoEmpowering")]
		public bool PowerOffline
		{
			get
			{
				return	_isPowerOffline;
			}
			set
			{
				_isPowerOffline = value;
			}
		} // End of function 
		#endregion

		//Below Method is to get, set DelayPerFrame Property.
		#region"DelayPerFrame Property"
		[Description("The delay time(ms) after one frame."), Category("AlririoEmpowering")]
		public int DelayPerFrame
		{
			get
			{
				return				_delayperframe;
			}
			set
			{
				if(value >= 0)
					_delayperframe = value;
				else
					throw new ArgumentOutOfRangeException();
			}
		} // End of function
		#endregion
  
		//Below Method to get, set DelayPerLoop Property.
		#region"DelayPerLoop Property"
		[Description("The delay time(ms) after one loop."), Category("AlririoEmpowering")]
		public int DelayPerLoop
		{
			get
			{
				return					_delayperloop;
			}
			set
			{
				if(value >= 0)
					_delayperloop = value;
				else
					throw new ArgumentOutOfRangeException();
			}
		} // End of function 
		#endregion

		// The timer takes no interval below 1 ms, so a delay of 0 waits 1 ms.
		private int FrameInterval { get { return Math.Max(1, _delayperframe); } }
		private int LoopInterval { get { return Math.Max(1, _delayperloop); } }

		//Below Method to get, set LoopCount Property.
		#region"LoopCount Property"
		[Description("The loop count of animation, 0 means infinite loop."),Category("AlririoEmpowering")]
		public int			Loop
		{
			get
			{
				return					_loop;
			}
			set
			{
				if(value >= 0)
					_loop = value;
				else
					throw new ArgumentOutOfRangeException();
			}
		} // End of function 
		#endregion

		//Below Method to get, set IsPaused Property.
		#region"IsPaused Property"
		[Description("Set or get the animation pause state."), Category("AlririoEmpowering")]
		public bool			IsPaused
		{
			get
			{
				return				_ispaused;
			}
			set
			{
				_ispaused = value;
				// With power online, the still image is dropped so OnPaint draws live frames
				// again. It is kept only in offline mode.
				if(!_isPowerOffline)
					_stillImage = null;
				if(value == true)
				{
					_timer.Stop();
				}
				else
				{
					// Resuming after the last frame would index past the end, so playback wraps to
					// the first frame.
					if(_curframe == _images.Count)
					{
						_curframe = 0;
					}
					_timer.Start();
				}
				
				this.Refresh();
				InvalidParent();
			}
		} // End of function 
		#endregion
		
		#region	"HoverImage Property"
		public Image		HoverImage
		{
			get
			{
				return	_hoverImage;
			}
			set
			{
				_hoverImage = value;
			}
		} // End of function 
		#endregion

		#region	"PressedImage Property"
		public Image		PressedImage
		{
			get
			{
				return _pressedImage;
			}
			set
			{
				_pressedImage = value;
			}
		} // End of function 
		#endregion

		#region	"Pause Method"
		public void Pause(Image stillImage)
		{
			_ispaused = true;
			_stillImage = stillImage;
			_timer.Stop();
			this.Refresh();
			InvalidParent();
		} // End of function 
		#endregion

		#region "Start Method"
		public void Start() 
		{
			// The control's shape is taken once, from the first frame's colour-key transparency,
			// on the first Start only. Frames added later do not change the shape.
			if(!_init)
			{
				_init = true;
				if(_images.Count > 0)
					this.Region = BitmapToRegion.ConvertWithFullTransparent((Bitmap)_images[0], BitmapToRegion.TransparencyMode.ColorKeyTransparent);
			}
				_curloop = 0;
			//Stop the timer
			_timer.Stop();
			
			// Parking on the last frame makes the first Tick run past the end and take the
			// end-of-loop path. That path waits DelayPerLoop and then shows frame 0. With no
			// images this sets -1, which OnPaint skips.
			if(_curframe == 0)
			{
				//Last frame of Images array
				_curframe = _images.Count - 1;
			}

			_timer.Interval = FrameInterval;
			if(!_isPowerOffline)
				_stillImage = null;
			// A fresh timer replaces the old one, so the Tick handler has to be attached again.
			_timer.Dispose();
			_timer = new Timer();
			_timer.Tick += new EventHandler(_timer_Tick);

			// After the step above, _curframe is 0 only when there is exactly one frame. In that
			// case the first wait is the loop delay.
			if(_curframe == 0)
					_timer.Interval = LoopInterval;
				else
					_timer.Interval = FrameInterval;

			// If Start throws, the code tries once more with a new timer. A second failure is
			// swallowed and the animation simply does not run.
			try
			{
			_timer.Start();
			}
			catch(Exception)
			{
				_timer.Dispose();
				_timer = new Timer();
				_timer.Tick += new EventHandler(_timer_Tick);
				
				if(_curframe == 0)
					_timer.Interval = LoopInterval;
				else
					_timer.Interval = FrameInterval;
				try
				{
				_timer.Start();
				}
				catch(Exception)
				{
				}
			}
		} // End of function 
		#endregion

		//Below Method is to stop animation.
		#region "Stop Method"
		public void Stop()
		{
			//Reset current loop
			_curloop = 0;
			
			//Reset current frame
			_curframe = 0;
			
			//Stop the animation
			_timer.Stop();
			
			//Reset the delay time of timer
			_timer.Interval = FrameInterval;
			if(!_isPowerOffline)
				_stillImage = null;

			//Redraw the still frame
			this.Refresh();
			InvalidParent();
		} // End of function 
		#endregion

		//Below Method to add gif image to animation.
		#region"AddImage Method"
		public void AddImage(Image img)
		{
			_images.Add(img);
		} // End of function 
		#endregion

		//Below Mathod to set is active transparent or not.
		#region"SetTransparentComponent Method"
		public void SetTransparentComponent(bool bValue)
		{
			m_bInTrans=bValue;
		} // End of function 
		#endregion

		//Below Method to get is active transparent.
		#region"GetTransparentComponent Method"
		public bool GetTransparentComponent()
		{
			return (m_bInTrans);
		} // End of function 
		#endregion

		//Below Method to make show animation transprant...
		#region"InvalidParent Method"
		public void InvalidParent()
		{
			// The parent is repainted only when transparency is on and the parent implements
			// IAlririoTransParent. Otherwise this does nothing.
			if(m_bInTrans)
			{
				if(Parent != null)
				{
					IAlririoTransParent p_AlririoParent = Parent as IAlririoTransParent;
					if(p_AlririoParent != null)
					{
						p_AlririoParent.OnPaint(this.Bounds);
					} // end of inner if
				} // end of outer if
			} // End of outer if
		} // End of function 
		#endregion

		#region "OnPaint event"
		protected override void OnPaint(PaintEventArgs pe) 
		{
			// _curframe == Count is allowed through on purpose and is wrapped to 0 below.
			if(_curframe >= 0 && _images != null && _images.Count > 0 && _curframe <= _images.Count)
			{
				// The still image replaces the frame only in power-offline mode.
				if(_stillImage != null && _isPowerOffline)
					pe.Graphics.DrawImage(_stillImage,0,0,_stillImage.Width,_stillImage.Height );
				else
				{
					if(_curframe == _images.Count)
					{
						_curframe = 0;
					}
					pe.Graphics.DrawImage((Image)_images[_curframe],0,0,((Image)_images[_curframe]).Width,((Image)_images[_curframe]).Height );
				}
				// The pressed overlay takes priority over hover. Only one of them is ever drawn.
				if(_isMousePressed && _pressedImage != null)
				{
					pe.Graphics.DrawImage(_pressedImage,0,0,_pressedImage.Width,_pressedImage.Height );
				}
				
				else if(_isMouseHover && _hoverImage != null)
				{
					pe.Graphics.DrawImage(_hoverImage,0,0,_hoverImage.Width,_hoverImage.Height );
				}
			} // End of outer if
		} // End of function 
		#endregion

		//Below Method is to do action when animatin timer got to tick.
		#region"_timer_Tick Method"
		private void _timer_Tick(object sender, EventArgs e)
		{
			if(_images == null)
				return;
 
			//
			///Add 1 to _currentframe
			//
			_curframe ++;
			
			// Still inside a loop. If the previous wait was the loop delay, the timer goes back to
			// the per-frame delay.
			if(_curframe < _images.Count)
			{
				//Check current delay time is loop time or not.
				if(_timer.Interval != FrameInterval)
				{
					_timer.Stop();
					_timer.Interval = FrameInterval;
					_timer.Start();
				}
			}
			else
			{
				_timer.Stop();
				
				// When online, the animation waits DelayPerLoop and restarts at frame 0. For
				// example, with Loop = 3 the timer stops after the third wrap.
				if(!_isPowerOffline)
				{
					//Start to display first animation bmp file after each loop
				_timer.Interval = LoopInterval;
				_timer.Start();
				//Set the curframe is 0 to start form first frame.
				_curframe = 0;
				_curloop++;
				//Check current loop are equal loopcount
				if(_curloop == _loop)
				{
					//Stop the timer
					_timer.Stop();
						}
				}
				else if(_images.Count > 0)
				{
					// When offline, the timer stays stopped and frame 0 is held as the still
					// image.
					_stillImage = (Image)_images[0];
				}
			}
				//Print the image(each frame or each loop)to form.
				this.Refresh();
				//Chk is transparent
				InvalidParent();
			} // End of function
		#endregion

		//Below Method is to do action when mouse hover.
		#region MouseHover Event
		private void Animation_MouseHover(object sender, EventArgs e)
		{
			if(!_isMouseHover)
			{
				_isMouseHover = true;
				this.Refresh();
				if(m_bInTrans)
				{
					InvalidParent();
				} // end of inner if
			} // End of outer if
		}
		#endregion

		//Below Method is to do action when mouse leave.
		#region MouseLeave Event
		private void Animation_MouseLeave(object sender, EventArgs e)
		{
			if(_isMouseHover || _isMousePressed)
			{
				_isMouseHover = false;
				_isMousePressed = false;
				this.Refresh();
				if(m_bInTrans)
				{
					InvalidParent();
				} // end of inner if
			} // End of outer if
		}
		#endregion

		//Below Method is to do action when mouse down.
		#region"Animation_MouseDown Method"
		private void Animation_MouseDown(object sender, MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				// The handler acts unless both flags are already set, so a repeated press does not
				// trigger another repaint.
				if(!_isMouseHover || !_isMousePressed)
				{
					_isMouseHover = true;
					_isMousePressed = true;
					this.Refresh();
					if(m_bInTrans)
					{
						InvalidParent();
					} // end of inner if
				} // end of outer if
			} // End of outer if
		} // End of function
		#endregion

		//Below Method is to do action when mouse up.
		#region"Animation_MouseUp Method"
		private void Animation_MouseUp(object sender, MouseEventArgs e)
		{
			if(_isMousePressed || _isMouseHover)
			{
				_isMousePressed = false;
				// Hover stays true after release because the pointer is still over the control.
				_isMouseHover = true;
				this.Refresh();
				if(m_bInTrans)
				{
					InvalidParent();
				} // end of inner if
			} // End of outer if
		} // End of function 
		#endregion
	} // End of class
} // End of namespace
