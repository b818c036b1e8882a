/*
 * Edits an integer through a borderless text box and two image buttons, with the value kept only
 * as the text. The Up and Down keys, the wheel and the buttons change Value and clamp it to
 * Minimum..Maximum. Holding a button starts a timer that repeats the step ever faster until
 * MouseUp. Each text change raises ValueChanged, and reading Value reparses the text, rewriting it
 * when it is not in plain form. Images and colors are static and picked once from
 * Common.AppearanceChange; SizeChanged caps the height at 20 and lays out the children.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace Alririo.Empowering.Windows.Forms
{
	/// <summary>
	/// Summary description for NumericUpDown.
	/// </summary>
	[ToolboxBitmap(typeof(System.Windows.Forms.NumericUpDown))]
	public class NumericUpDown: System.Windows.Forms.UserControl
	{
		private enum StateEnum
		{
			Normal=0,
			Hovered,
			Pressed,
			Disabled,
			Count,
		}

		/// <summary>
		/// The hold-to-repeat timer starts at 500 ms and each repeating tick cuts 50 ms while above
		/// 50, so ticks go 500, 450, ... 100, 50 and then stay at 50.
		/// </summary>
		private const int UP_PRESS_INTERVAL = 500;
		private const int UP_PRESS_INTERVAL_LIMIT = 50;
		private const int UP_PRESS_INTERVAL_STEP = 50;
		/// <summary>
		/// Fixed control height: the constructor sets it and SizeChanged shrinks any taller size
		/// back to it.
		/// </summary>
		private const int UPDOWN_HEIGHT = 20;

		static private Bitmap[] btnUpImages = null;
		static private Bitmap[] btnDownImages = null;
		/// <summary>
		/// Color.Empty here and in _textForeColor means not yet computed; the stdBorderN1 and
		/// TextForeColor getters fill them on first read.
		/// </summary>
		static private Color _stdBorderN1 = Color.Empty;
		/// <summary>
		/// Border color used while the control is disabled.
		/// </summary>
		static private Color stdBorderD1 = Color.FromArgb(149, 149, 149);
		static private Color _textForeColor = Color.Empty;
		static private int txtOffset = 3;

		/// <summary>
		/// Builds the four pre-rendered up-button bitmaps on first read, taking the Aspire set when
		/// Common.AppearanceChange is Aspire and the other set otherwise; since the array is then
		/// cached for every instance, later changes to AppearanceChange do not alter it.
		/// </summary>
		static private Bitmap[] BtnUpImages
		{
			get
			{
				if(btnUpImages==null)
				{
					btnUpImages = new Bitmap[4];
					if(btnUpImages != null)
					{
						if(Alririo.Empowering.Windows.Forms.Common.AppearanceChange == Alririo.Empowering.Windows.Forms.Common.ModelEnum.Aspire)
						{
							btnUpImages[(int)StateEnum.Normal] = DrawingTools.Drawing.preRender(NumericUpDownRes.SpinUp_N);
							btnUpImages[(int)StateEnum.Hovered] = DrawingTools.Drawing.preRender(NumericUpDownRes.SpinUp_H);
							btnUpImages[(int)StateEnum.Pressed] = DrawingTools.Drawing.preRender(NumericUpDownRes.SpinUp_P);
							btnUpImages[(int)StateEnum.Disabled] = DrawingTools.Drawing.preRender(NumericUpDownRes.SpinUp_D);
						}
						else
						{
							btnUpImages[(int)StateEnum.Normal] = DrawingTools.Drawing.preRender(NumericUpDownRes.btnUp_NormalImage);
							btnUpImages[(int)StateEnum.Hovered] = DrawingTools.Drawing.preRender(NumericUpDownRes.btnUp_HoveredImage);
							btnUpImages[(int)StateEnum.Pressed] = DrawingTools.Drawing.preRender(NumericUpDownRes.btnUp_PressedImage);
							btnUpImages[(int)StateEnum.Disabled] = DrawingTools.Drawing.preRender(NumericUpDownRes.btnUp_DisabledImage);
						}
					}
				}
				return btnUpImages;
			}
		}
		/// <summary>
		/// Same lazy, shared build as BtnUpImages, for the down button.
		/// </summary>
		static private Bitmap[] BtnDownImages
		{
			get
			{
				if(btnDownImages==null)
				{					
					btnDownImages = new Bitmap[4];
					if(btnDownImages != null)
					{
						if(Alririo.Empowering.Windows.Forms.Common.AppearanceChange == Alririo.Empowering.Windows.Forms.Common.ModelEnum.Aspire)
						{
							btnDownImages[(int)StateEnum.Normal] = DrawingTools.Drawing.preRender(NumericUpDownRes.SpinDown_N);
							btnDownImages[(int)StateEnum.Hovered] = DrawingTools.Drawing.preRender(NumericUpDownRes.SpinDown_H);
							btnDownImages[(int)StateEnum.Pressed] = DrawingTools.Drawing.preRender(NumericUpDownRes.SpinDown_P);
							btnDownImages[(int)StateEnum.Disabled] = DrawingTools.Drawing.preRender(NumericUpDownRes.SpinDown_D);
						}
						else
						{
							btnDownImages[(int)StateEnum.Normal] = DrawingTools.Drawing.preRender(NumericUpDownRes.btnDown_NormalImage);
							btnDownImages[(int)StateEnum.Hovered] = DrawingTools.Drawing.preRender(NumericUpDownRes.btnDown_HoveredImage);
							btnDownImages[(int)StateEnum.Pressed] = DrawingTools.Drawing.preRender(NumericUpDownRes.btnDown_PressedImage);
							btnDownImages[(int)StateEnum.Disabled] = DrawingTools.Drawing.preRender(NumericUpDownRes.btnDown_DisabledImage);
						}
					}
				}

				return btnDownImages;
			}
		}
		static private Color stdBorderN1
		{
			get
			{
				if(_stdBorderN1 == Color.Empty)
				{
					_stdBorderN1 = Alririo.Empowering.Windows.Forms.Common.AppearanceChange == Alririo.Empowering.Windows.Forms.Common.ModelEnum.Aspire
						? Color.FromArgb(80, 147, 31) : Color.FromArgb(38, 75, 106);
				}
				return _stdBorderN1;
			}
		}
		static private Color TextForeColor
		{
			get
			{
				if(_textForeColor == Color.Empty)
				{
					_textForeColor = Alririo.Empowering.Windows.Forms.Common.AppearanceChange == Alririo.Empowering.Windows.Forms.Common.ModelEnum.Aspire
						? Color.Black : Color.FromArgb(3, 62, 104);
				}
				return _textForeColor;
			}
		}

		// Scroll parameters are mutable by properties.
		// They are guaranteed mutated in the value change event.
		private int m_nMin = 0;
		private int m_nMax = 100;
		/// <summary>
		/// The Increment setter does no range check; each step adds or subtracts it and then clamps
		/// to m_nMin..m_nMax.
		/// </summary>
		private int m_nInc = 1;
		// Event
		private EventHandler m_ValueChanged = null;
		/// <summary>
		/// Backed by an explicit delegate field so the Value setter and textNum_TextChanged can
		/// invoke it; the Synchronized add and remove lock on the instance.
		/// </summary>
		public	event EventHandler ValueChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add{m_ValueChanged += value;}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove{m_ValueChanged -= value;}
		}
		
		[Category("AlririoEmpowering")]
		public int Value
		{
			// Allow scrolling only when enabled
			get
			{
				int nValue;
				try
				{
					// ValidateValue of TextBox after LostFocus guarantees the value correctness
					nValue = Convert.ToInt32(this.textNum.Text);
					// Normalizes the text, e.g. "007" parses to 7 and is rewritten as "7"; writing
					// Text here raises TextChanged and so ValueChanged from inside a getter.
					if(nValue.ToString()!=this.textNum.Text)this.textNum.Text=nValue.ToString();
				}
				catch(Exception ex)
				{
					Debug.WriteLine(ex.Message);
					// Text that does not parse, such as "", "-", "5-" or a number beyond int
					// range, makes the value m_nMin and resets the text, which also raises
					// ValueChanged.
					nValue = this.m_nMin;
					this.textNum.Text = nValue.ToString();
				}
				return nValue;
			}
			// Setting the text already raises ValueChanged through textNum_TextChanged, so
			// handlers are called here only when the text stays the same.
			set
			{
				bool bSameText = this.textNum.Text == value.ToString();
				this.textNum.Text = value.ToString();
				if(bSameText && m_ValueChanged!=null)m_ValueChanged(this, new EventArgs());
			}
		}

		[Category("AlririoEmpowering")]
		public int Minimum
		{
			get
			{
				return this.m_nMin;
			}
			set
			{
				// Clamps the current value to the new range; nothing keeps Minimum at or below
				// Maximum, and when it is above, ValidateValue sets Maximum then Minimum, so the
				// value ends at Minimum.
				this.m_nMin = value;
				ValidateValue();
			}
		}

		[Category("AlririoEmpowering")]
		public int Maximum
		{
			get
			{
				return this.m_nMax;
			}
			set
			{
				this.m_nMax = value;
				ValidateValue();
			}
		}

		[Category("AlririoEmpowering")]
		public int Increment
		{
			get
			{
				return this.m_nInc;
			}
			set
			{
				this.m_nInc = value;
			}
		}

		private Alririo.Empowering.Windows.Forms.ImageButton btnUp;
		private Alririo.Empowering.Windows.Forms.ImageButton btnDown;
		private Alririo.Empowering.Windows.Forms.TextBox textNum;
		private bool m_bUp;
		private System.Windows.Forms.Timer m_timerPress = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Constructor
		/// <summary>
		/// InitializeComponent must run first, since the code below sets images and handlers on the
		/// child controls it creates; the runtime images replace the designer's resource images.
		/// </summary>
		public NumericUpDown() : 
			base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);

			// For initialize
			this.m_timerPress = new Timer();
			this.m_timerPress.Stop();
			this.m_timerPress.Interval = UP_PRESS_INTERVAL;
			this.m_timerPress.Tick += new EventHandler(m_timerPress_Tick);

			this.BackColor = Color.Transparent;
			// Subscribed before the final Size assignment, so that resize, which changes the
			// height from the designer's 32 to 20, runs the child layout.
			this.SizeChanged +=new EventHandler(NumericUpDown_SizeChanged);
			this.EnabledChanged +=new EventHandler(NumericUpDown_EnabledChanged);

			this.btnDown.NormalImage = BtnDownImages[(int)StateEnum.Normal];
			this.btnDown.HoveredImage = BtnDownImages[(int)StateEnum.Hovered];
			this.btnDown.PressedImage = BtnDownImages[(int)StateEnum.Pressed];
			this.btnDown.DisabledImage = BtnDownImages[(int)StateEnum.Disabled];
			this.btnDown.MouseDown+=new MouseEventHandler(btnDown_MouseDown);
			this.btnDown.MouseUp +=new MouseEventHandler(btn_MouseUp);
			
			this.btnUp.NormalImage = BtnUpImages[(int)StateEnum.Normal];
			this.btnUp.HoveredImage = BtnUpImages[(int)StateEnum.Hovered];
			this.btnUp.PressedImage = BtnUpImages[(int)StateEnum.Pressed];
			this.btnUp.DisabledImage = BtnUpImages[(int)StateEnum.Disabled];
			this.btnUp.MouseDown+=new MouseEventHandler(btnUp_MouseDown);
			this.btnUp.MouseUp +=new MouseEventHandler(btn_MouseUp);

			this.textNum.ForeColor = TextForeColor;
			this.textNum.LostFocus+=new EventHandler(textNum_LostFocus);
			this.textNum.KeyPress +=new KeyPressEventHandler(textBox1_KeyPress);
			this.textNum.KeyDown+=new KeyEventHandler(textNum_KeyDown);
			this.textNum.MouseWheel+=new MouseEventHandler(textNum_MouseWheel);
			// do the event
			textNum.TextChanged +=new EventHandler(textNum_TextChanged);

			this.Size = new System.Drawing.Size(this.Size.Width, UPDOWN_HEIGHT);
		}

		/// <summary>
		/// Forwards every text change, including each accepted keystroke, with the text box as
		/// sender rather than this control.
		/// </summary>
		private void textNum_TextChanged(object sender, EventArgs e)
		{
			if(m_ValueChanged!=null)m_ValueChanged(sender, e);
		}
		#endregion

		protected override void Dispose( bool disposing )
		{
			this.m_timerPress.Stop();
			this.m_timerPress.Dispose();		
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
		// Required method for Designer support - do not modify 
		// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NumericUpDown));
			this.textNum = new Alririo.Empowering.Windows.Forms.TextBox();
			this.btnUp = new Alririo.Empowering.Windows.Forms.ImageButton();
			this.btnDown = new Alririo.Empowering.Windows.Forms.ImageButton();
			this.SuspendLayout();
			// 
			// textNum
			// 
			this.textNum.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textNum.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
			this.textNum.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
			this.textNum.Location = new System.Drawing.Point(8, 8);
			this.textNum.Name = "textNum";
			this.textNum.Size = new System.Drawing.Size(136, 14);
			this.textNum.TabIndex = 0;
			this.textNum.Text = "0";
			// 
			// btnUp
			// 
			this.btnUp.BackColor = System.Drawing.Color.Transparent;
			this.btnUp.DisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("btnUp.DisabledImage")));
			this.btnUp.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnUp.HoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("btnUp.HoveredImage")));
			this.btnUp.Location = new System.Drawing.Point(176, 0);
			this.btnUp.Name = "btnUp";
			this.btnUp.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("btnUp.NormalImage")));
			this.btnUp.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("btnUp.PressedImage")));
			this.btnUp.Size = new System.Drawing.Size(18, 10);
			this.btnUp.Strechable = true;
			this.btnUp.TabIndex = 1;
			this.btnUp.Text = "imageButton1";
			this.btnUp.TextVisiable = false;
			this.btnUp.UseVisualStyleBackColor = false;
			// 
			// btnDown
			// 
			this.btnDown.BackColor = System.Drawing.Color.Transparent;
			this.btnDown.DisabledImage = ((System.Drawing.Bitmap)(resources.GetObject("btnDown.DisabledImage")));
			this.btnDown.Font = new System.Drawing.Font("Arial", 11F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.btnDown.HoveredImage = ((System.Drawing.Bitmap)(resources.GetObject("btnDown.HoveredImage")));
			this.btnDown.Location = new System.Drawing.Point(176, 8);
			this.btnDown.Name = "btnDown";
			this.btnDown.NormalImage = ((System.Drawing.Bitmap)(resources.GetObject("btnDown.NormalImage")));
			this.btnDown.PressedImage = ((System.Drawing.Bitmap)(resources.GetObject("btnDown.PressedImage")));
			this.btnDown.Size = new System.Drawing.Size(18, 10);
			this.btnDown.Strechable = true;
			this.btnDown.TabIndex = 2;
			this.btnDown.Text = "imageButton2";
			this.btnDown.TextVisiable = false;
			this.btnDown.UseVisualStyleBackColor = false;
			// 
			// NumericUpDown
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.btnDown);
			this.Controls.Add(this.btnUp);
			this.Controls.Add(this.textNum);
			this.Name = "NumericUpDown";
			this.Size = new System.Drawing.Size(232, 32);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Allows digits, '-' and backspace anywhere in the text and swallows other typed
		/// characters; a misplaced '-', as in "5-", is left to the Value getter, which resets it to
		/// Minimum.
		/// </summary>
		private void textBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//verify if is number 
			if( ( e.KeyChar >= '0' && e.KeyChar <= '9' ) || ( e.KeyChar == '-' ) || ( e.KeyChar == '\b' ) ) 
			{ 
				return;
			}
			else
			{
				// if not Suppress
				e.Handled = true; 
			}
		}
		/// <summary>
		/// Assigning a smaller Size re-enters this handler with height 20, which then takes the
		/// layout branch.
		/// </summary>
		private void NumericUpDown_SizeChanged(object sender, EventArgs e)
		{
			if(this.Size.Height > UPDOWN_HEIGHT)
			{
				this.Size = new System.Drawing.Size(this.Size.Width, UPDOWN_HEIGHT);				
			}
			else
			{
				// This to keep the point to average, if height 25
				this.textNum.Bounds	= new Rectangle(txtOffset, this.Size.Height/2-(this.textNum.Height/2), this.Size.Width-txtOffset-this.btnUp.Width, this.textNum.Height);
				// Example: width 100, height 20, btnUp 18 wide and textNum 14 high give text
				// bounds (3, 3, 79, 14), up button (82, 0, 18, 10) and down button (82, 10, 18,
				// 10); both buttons take btnUp's width.
				this.btnUp.Bounds	= new Rectangle(this.Size.Width-this.btnUp.Width, 0, this.btnUp.Width, this.Size.Height/2);
				this.btnDown.Bounds	= new Rectangle(this.Size.Width-this.btnUp.Width, this.Size.Height/2, this.btnUp.Width, this.Size.Height/2);
				
				// This to get a sunken view like
				Region reg = new Region(new Rectangle(0, 0, this.Size.Width, this.Size.Height));
				// Each Xor with the 1x1 region removes one pixel, first the top-left corner and
				// then, after Translate, the bottom-left one.
				Region reg1 = new Region(new Rectangle(0, 0, 1, 1));
				reg.Xor(reg1);
				reg1.Translate(0, this.Size.Height-1);
				reg.Xor(reg1);
				reg1.Dispose();

				Region preg = this.Region;
				this.Region = reg;
				if(preg!=null) preg.Dispose();
			}
		}		
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			this.OnPaintBackgroundEx(e);
		}
		private void OnPaintBackgroundEx(System.Windows.Forms.PaintEventArgs pea)
		{
			base.OnPaintBackground(pea);

			// Draw the border
			Graphics g = pea.Graphics;
			// Width and height minus one put the lines on the last pixel row and column; only the
			// top, bottom and left edges are drawn, with the buttons along the right side.
			int l = this.ClientRectangle.Left;
			int t = this.ClientRectangle.Top;
			int w = this.ClientRectangle.Width-1;
			int h = this.ClientRectangle.Height-1;
			Color clrBorder;
			clrBorder = this.Enabled? stdBorderN1 : stdBorderD1;
			Pen pen = new Pen(clrBorder);
			try{
				g.DrawLine(pen, l, t, l+w, t);			// top
				g.DrawLine(pen, l, t+h, l+w, t+h);		// bottom
				g.DrawLine(pen, l, t, l, t+h);			// left
			}
			finally
			{
				pen.Dispose();
			}
		}
		private void NumericUpDown_EnabledChanged(object sender, EventArgs e)
		{
			this.textNum.Enabled = this.Enabled;
			
			this.btnUp.Enabled = this.Enabled;
			this.btnDown.Enabled = this.Enabled;
			// Invalidate(true) repaints the children too, so the border color and disabled images
			// switch at once.
			this.Invalidate(true);
 		}

		/// <summary>
		/// Each read of Value reparses and may rewrite the text, and each assignment raises
		/// ValueChanged; e.g. with Maximum 100 a text of "150" becomes "100".
		/// </summary>
		private void ValidateValue()
		{
			if(this.Value>Maximum)this.Value = Maximum;
			if(this.Value<Minimum)this.Value = Minimum;
		}
		private void textNum_LostFocus(object sender, EventArgs e)
		{
			ValidateValue();
		}

		private void textNum_KeyDown(object sender, KeyEventArgs e)
		{
			// Scroll up
			if(e.KeyCode == Keys.Up)
			{
				e.Handled = true;
				// Steps are clamped, e.g. Value 98, Increment 5 and Maximum 100 give 100 rather
				// than 103.
				if(this.Value+this.m_nInc > this.m_nMax) this.Value = m_nMax;
				else this.Value = this.Value+this.m_nInc;
			}
			if(e.KeyCode == Keys.Down)
			{
				e.Handled = true;
				if(this.Value-this.m_nInc < this.m_nMin) this.Value = m_nMin;
				else this.Value = this.Value-this.m_nInc;
			}
			if(e.KeyCode == Keys.Return)
			{
				e.Handled = true;
				ValidateValue();
			}
		}
		private void  textNum_MouseWheel(object sender, MouseEventArgs e)
		{
			
			// The wheel ignores Increment: one 120-unit notch moves by the system's scroll-lines
			// setting, e.g. 3, so Delta -240 moves by -6; integer division truncates, so Delta 60
			// with 3 lines moves 1.
			int nMovement = (e.Delta * SystemInformation.MouseWheelScrollLines) / 120;
			if((this.Value + nMovement) > this.Maximum) 
				this.Value = this.Maximum;
			else if((this.Value + nMovement) < this.Minimum) 
				this.Value = this.Minimum;
			else
				this.Value = this.Value + nMovement;

		}
		/// <summary>
		/// Steps once at once, then starts the repeat timer at the slow 500 ms interval;
		/// btn_MouseUp stops it.
		/// </summary>
		private void btnDown_MouseDown(object sender, MouseEventArgs e)
		{
			if((e.Button & MouseButtons.Left) != 0)
			{
				if(this.Value-this.m_nInc < this.m_nMin) this.Value = m_nMin;
				else this.Value = this.Value-this.m_nInc;
				// Initialize the timer for auto-moving
				this.m_bUp = false;
				this.m_timerPress.Interval = UP_PRESS_INTERVAL;
				this.m_timerPress.Start();
			}
		}
		private void btnUp_MouseDown(object sender, MouseEventArgs e)
		{
			if((e.Button & MouseButtons.Left) != 0)
			{
				if(this.Value+this.m_nInc > this.m_nMax) this.Value = m_nMax;
				else this.Value = this.Value+this.m_nInc;
				this.m_bUp = true;
				this.m_timerPress.Interval = UP_PRESS_INTERVAL;
				this.m_timerPress.Start();
			}
		}
		/// <summary>
		/// Reads the global mouse state and converts the screen point to client coordinates to
		/// match the children's Bounds; a step happens only while the left button is held over the
		/// button that started it, and moving off pauses stepping without stopping the timer.
		/// </summary>
		private void m_timerPress_Tick(object sender, EventArgs e)
		{
			Point pt = new Point(Control.MousePosition.X, Control.MousePosition.Y);
			pt = this.PointToClient(pt);

			if((Control.MouseButtons & MouseButtons.Left)!=0)
			{
				if(this.m_bUp)
				{
					if(this.btnUp.Bounds.Contains(pt))
					{
						if(this.Value+this.m_nInc > this.m_nMax) this.Value = m_nMax;
						else this.Value = this.Value+this.m_nInc;
						// Speed up the movement
						if(this.m_timerPress.Interval>UP_PRESS_INTERVAL_LIMIT) 
							this.m_timerPress.Interval -= UP_PRESS_INTERVAL_STEP;
					}
				}
				else
				{
					if(this.btnDown.Bounds.Contains(pt))
					{
						if(this.Value-this.m_nInc < this.m_nMin) this.Value = m_nMin;
						else this.Value = this.Value-this.m_nInc;
						if(this.m_timerPress.Interval>UP_PRESS_INTERVAL_LIMIT) 
							this.m_timerPress.Interval -= UP_PRESS_INTERVAL_STEP;
					}
				}
			}
		}
		/// <summary>
		/// Shared by both buttons, so releasing either stops any repeat.
		/// </summary>
		private void btn_MouseUp(object sender, MouseEventArgs e)
		{
			m_timerPress.Stop();
		}
	}
}
