using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace Alririo.Empowering.Windows.Forms
{
	/// <summary>
	/// Summary description for TrackBar.
	/// </summary>
    [ToolboxBitmap(typeof(System.Windows.Forms.TrackBar))]
	public class TrackBar : System.Windows.Forms.UserControl
	{
        private static Bitmap trackBallN = null;
        private static Bitmap trackBallD = null;
        private static Bitmap trackBallH = null;
        private static Bitmap trackBallP = null;
        private static Bitmap trackBarLine = null;

        /// <summary>
        /// Runs once per process. Common.AppearanceChange is read only here, so changing it later
        /// does not switch the thumb and track images or the enabled pens.
        /// </summary>
        static TrackBar()
        {
            trackLinePenD1 = new Pen(Color.FromArgb(103, 143, 143, 143));
            trackLinePenD2 = new Pen(Color.FromArgb(161, 161, 161));

            if (Common.AppearanceChange != Common.ModelEnum.Aspire)
            {
                trackBallN = Alririo.Empowering.DrawingTools.Drawing.preRender(TrackBarRes.TrackBallN);
                trackBallD = Alririo.Empowering.DrawingTools.Drawing.preRender(TrackBarRes.TrackBallD);
                trackBallH = Alririo.Empowering.DrawingTools.Drawing.preRender(TrackBarRes.TrackBallH);
                trackBallP = Alririo.Empowering.DrawingTools.Drawing.preRender(TrackBarRes.TrackBallP);
                trackBarLine = Alririo.Empowering.DrawingTools.Drawing.preRender(TrackBarRes.TrackBarLine);

                trackLinePenN1 = new Pen(Color.FromArgb(103, 24, 51, 71));
                trackLinePenN2 = new Pen(Color.FromArgb(40, 85, 119));
            }
            else
            {
                trackBallN = Alririo.Empowering.DrawingTools.Drawing.preRender(TrackBarRes.TrackBarThumbN);
                trackBallD = Alririo.Empowering.DrawingTools.Drawing.preRender(TrackBarRes.TrackBarThumbD);
                trackBallH = Alririo.Empowering.DrawingTools.Drawing.preRender(TrackBarRes.TrackBarThumbH);
                trackBallP = Alririo.Empowering.DrawingTools.Drawing.preRender(TrackBarRes.TrackBarThumbP);
                trackBarLine = Alririo.Empowering.DrawingTools.Drawing.preRender(TrackBarRes.TrackBarLine1);

                trackLinePenN1 = new Pen(Color.FromArgb(209, 225, 197));
                trackLinePenN2 = new Pen(Color.FromArgb(80, 147, 31));
            }
        }

		/// <summary>
		/// Static field initializers run before the static constructor body, so these nulls do not
		/// undo the pens assigned there.
		/// </summary>
		private static Pen trackLinePenN1 = null;
		private static Pen trackLinePenN2 = null;
		private static Pen trackLinePenD1 = null;
		private static Pen trackLinePenD2 = null;

		private int _ballwidth; // the width of the ball image
		private int _ballheight; // the height of the ball image
		private int _barwidth; // the width of the bar image
		private int _barheight; // the  height of the bar image
		
		private int _cursorX = -1; //cursor's X position
		private int _cursorY = -1; //cursor's Y position

		// the min and the max value of the TrackBar
		private int _min = 0;
		private int _max = 10;
		private int _pos; // the center of the ball
		private int _posmin; // the center min position of the ball
		private int _posmax; // the center max position of the ball
		private int _value; // the value in Min to Max range

		private bool _iscursorontheball = false; // does the cursor have on the ball 
		private bool _ispushed = false;

		private Rectangle _BG; 
		private Rectangle _Ball;
		private Image _img;

		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Image sizes set the control's size and slider range, so the static constructor must have
		/// loaded the bitmaps first. That is guaranteed before any instance exists.
		/// </summary>
		public TrackBar() 
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			_ballwidth = trackBallN.Size.Width;
			_ballheight = trackBallN.Size.Height;
			_barwidth = trackBarLine.Size.Width;
			_barheight = trackBarLine.Size.Height;

			this.Size = new Size(_barwidth,_ballheight);

			// SetPosMaxMin must run before SetBarBoundary and CheckPos, since both read _posmin
			// and _posmax.
			SetPosMaxMin();
			CheckPos();

			_BG = new Rectangle();
			_Ball = new Rectangle();

			SetBarBoundary();
			SetBallBoundary();
			this.SetStyle( ControlStyles.UserPaint|
				ControlStyles.SupportsTransparentBackColor|
				ControlStyles.AllPaintingInWmPaint | 
				ControlStyles.DoubleBuffer, true);

			base.BackColor = Color.Transparent;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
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

		protected override void OnSizeChanged(System.EventArgs e)
		{
			// Setting Height or Width here raises this handler again. The nested call sees the
			// corrected size and recomputes the same bounds.
			if(this.Height < _ballheight ) 
				this.Height = _ballheight;
			if(this.Width < _ballwidth) 
				this.Width = _ballwidth; 
			SetPosMaxMin();
			SetPosition();
			SetBarBoundary();
			SetBallBoundary();
			this.Refresh();
			base.OnSizeChanged(e);
		}

		protected override void OnPaint(PaintEventArgs pe)
		{
			// _pos may have changed since the last layout, so the thumb rectangle is rebuilt
			// before drawing.
			SetBallBoundary();
			bool state= this.Enabled;
			// Disabled overrides everything. When enabled, pressed beats hover, which beats
			// normal.
			if(state == true) //enable
			{
				if(_ispushed == true)
				{
					_img = trackBallP;
				}
				else
				{
					if(_iscursorontheball == true)
					{
						_img = trackBallH;
					}
					else
					{
						_img = trackBallN;
					}
				}
			}
			else
			{
				_img = trackBallD;
			}
			
			DrawTrackLineEx(pe, state);
			// Drawn after the line so the thumb sits on top of it.
			pe.Graphics.DrawImage(_img,_Ball);
		}

		/// <summary>
		/// On mouse leave
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			_iscursorontheball = false;
			this.Invalidate(true);
			base.OnMouseLeave(e);
		}
		/// <summary>
		/// On mouse move
		/// </summary>
		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
		
			_cursorX = e.X;
			_cursorY = e.Y;
			
			bool bol  = IsCursorOnTheBall;
			// Hover state is frozen while dragging, so the thumb keeps its pressed image even when
			// the cursor leaves it.
			if(bol != _iscursorontheball && !_ispushed) 
			{
				this.Invalidate(true);
			
				_iscursorontheball = bol;
			}
			if(_ispushed == true)
			{
			
				// The thumb centre follows the cursor's X. It is clamped, converted to a value,
				// then snapped back to that value's position, so dragging moves in whole-value
				// steps.
				_pos = e.X;
				CheckPos();
				SetRangeValue();
				SetPosition();
			}
			base.OnMouseMove(e);
		}
		/// <summary>
		/// On mouse up
		/// </summary>
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			if(_ispushed){
				_ispushed = false;
				this.Invalidate(true);
			}
			base.OnMouseUp(e);
		}
		/// <summary>
		/// On mouse down
		/// </summary>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			// A drag starts only if the last mouse move found the cursor over the thumb. Clicking
			// the bare track does nothing.
			if( _iscursorontheball == true )
			{
				_ispushed = true;
				this.Invalidate(true);
			}
			base.OnMouseDown(e);
		}

		/// <summary>
		/// Process CMD key
		/// </summary>
		/// <param name="keyData">Key data</param>
		/// <returns>True if data was processed</returns>
		protected override bool ProcessCmdKey(ref Message m, Keys keyData)
		{
			switch(keyData)
			{
				// Returning true consumes the arrow key, so it never reaches focus navigation. The
				// Value setter clamps, so repeated presses stop at Minimum or Maximum.
				case Keys.Left:	
				case Keys.Down:
				{
					this.Value--;
					return true;
				}
				case Keys.Up:	
				case Keys.Right:	
				{
					this.Value++;
					return true;
				}
			}
			return base.ProcessCmdKey(ref m, keyData);		
		}

    
		/// <summary>
		/// Keep the position within its minimum and maximum
		/// </summary>
		private void CheckPos()
		{
			if(_pos > _posmax)
			{
				_pos = _posmax;
			}
			else if(_pos < _posmin)
			{
				_pos = _posmin;
			}
	
		}
		/// <summary>
		/// Set the position maximum and mininum
		/// </summary>
		private void SetPosMaxMin()
		{
			// Example: ball width 20 and Width 200 give _posmin 11 and _posmax 179.
			_posmin = _ballwidth / 2 + 1;
			_posmax = this.Width - _ballwidth - 1;
	
		}

		/// <summary>
		/// Draw line
		/// </summary>
		/// <param name="pe">Paint event arguments</param>
		/// <param name="state">True if the control is enabled</param>
		private void DrawTrackLineEx(PaintEventArgs pe, bool state)
		{
			int startX = _BG.X;
			int endX = startX + _BG.Width;
			int Y1 = _BG.Y;
			int Y2 = Y1 + 1;
       
			Graphics g = pe.Graphics;
			if(state)
			{
				g.DrawLine(trackLinePenN1, startX, Y1, endX, Y1);
				g.DrawLine(trackLinePenN2, startX, Y2, endX, Y2);
			}
			else
			{
				g.DrawLine(trackLinePenD1, startX, Y1, endX, Y1);
				g.DrawLine(trackLinePenD2, startX, Y2, endX, Y2);
			}
		}

		/// <summary>
		/// Tells if the cursor is over the ball
		/// </summary>
		private bool IsCursorOnTheBall
		{
			get
			{
			   SetBallBoundary();
				return _Ball.Contains(_cursorX, _cursorY);
			} 
		}
		/// <summary>
		/// Set the range value
		/// </summary>
		private void SetRangeValue()
		{
			// Example: range 0..10, _posmin 11, _posmax 179, _pos 95 gives round(84 * 10 / 168) =
			// 5. Handlers raised from here receive null EventArgs.
			int value = (int)System.Math.Round((double)(_pos -_posmin) * (double)(_max - _min) / (_posmax - _posmin)) + _min;
			if(value != _value) 
			{
				_value = value;
				if(v != null)
					v(this, null);
				this.Invalidate(true);
			} 
		}
		/// <summary>
		/// Set position
		/// </summary>
		private void SetPosition()
		{
			// The inverse of SetRangeValue. With the numbers above, value 5 maps back to 95.
			_pos=(int)System.Math.Round((double)(_value - _min) * (double)(_posmax-_posmin)/(_max-_min)) + _posmin;
		}
		/// <summary>
		/// Set bar boundary 
		/// </summary>
		private void SetBarBoundary()
		{
			_BG.X = _posmin;
			// Math.Round rounds midpoints to even by default, so a height of 21 puts the line at
			// 10.
			_BG.Y = (int)System.Math.Round((double)this.Size.Height / 2); 
			// Width is _posmax rather than _posmax - _posmin, so the line ends at _posmin +
			// _posmax.
			_BG.Width = _posmax;
			_BG.Height = _barheight;
		}
		/// <summary>
		/// Set ball boundary 
		/// </summary>
		private void SetBallBoundary()
		{
			// Example: ball width 15 gives round(7.5) = 8, so X = _pos - 8.
			_Ball.X = _pos - (int)System.Math.Round((double)_ballwidth / 2); 
			// Example: height 21 and ball height 15 give 10.5 - 8 = 2.5, which rounds to 2.
			_Ball.Y = (int)System.Math.Round((double)this.Height / 2 - (int)System.Math.Round((double)_ballheight / 2)); 
			_Ball.Width = _ballwidth;
			_Ball.Height = _ballheight;
		}

		EventHandler v;
		[Category("Action"),
		Description("Occurs when the value of the control changed")]
		public event EventHandler ValueChanged {
			// Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
			// do not lose handlers.
			[MethodImpl(MethodImplOptions.Synchronized)]
			add{v += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove{v-=value;}
		}

		/// <summary>
		/// Sets the minimum and maximum values, e.g. SetRange(6,18).
		/// Ignored when min is greater than max.
		/// </summary>
		public void SetRange(int min, int max)
		{
			// Sets both bounds at once. Use this when moving the whole range past its old bounds,
			// where setting Minimum or Maximum one at a time would be ignored.
			if(min <= max)
			{
				_min = min;
				_max = max;
				ApplyRange();
			}
		}

		/// <summary>
		/// Keeps the value inside the range and moves the thumb to match it.
		/// </summary>
		private void ApplyRange()
		{
			if(_value < _min)
				this.Value = _min;
			else if(_value > _max)
				this.Value = _max;
			this.SetPosition();
			this.Invalidate(true);
		}
		/// <summary>
		/// Gets or sets the maximum value
		/// </summary>
		[Category("Behavior"),
		Description("The maximum value of for the position of the slider on the TrackBar.")]
		public int Maximum
		{
			get { return _max;}
			set 
			{ 
				// Ignored when below Minimum. Moving 0..10 to 20..30 must set Maximum first, or
				// Minimum = 20 is rejected.
				if(value>=_min)
				{
					_max = value;
					ApplyRange();
				}
			}
		}
		/// <summary>
		/// Gets or sets the minimum value
		/// </summary>
		[Category("Behavior"),
		Description("The minimum value of for the position of the slider on the TrackBar.")]
		public int Minimum
		{
			get { return _min;}
			set 
			{ 
				if(value<=_max)
				{
					_min = value;
					ApplyRange();
				}
			}
		}
		/// <summary>
		/// Gets or sets the slider value
		/// </summary>
		[Category("Behavior"),
		Description("The position of the slider.")]
		public int Value
		{
			get { return _value;}
			set 
			{
				if(value != _value)
				{
					// Out-of-range input is clamped rather than rejected. With range 0..10,
					// setting 15 stores 10.
					if(value < _min) 
						_value =_min;
					else if(value > _max) 
						_value =_max;
					else 
						_value = value;

					// Handlers run before the thumb is repositioned.
					if(v!=null) 
						v(this, new EventArgs());

					this.SetPosition();
					this.Invalidate(true);
				}
			}
		}
	}
}
