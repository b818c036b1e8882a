/*
 * Shows a vertical, single-choice list of RadioButtons inside a scrolling user control. Add stacks
 * a new button under the last child, and RemoveAt deletes one and restacks the rest. Each button's
 * CheckedChanged recomputes the selected position by scanning for the checked button, then raises
 * SelectedIndexChanged. IndexOf, SetText and RemoveAt throw IndexOutOfRangeException outside 0 to
 * Count-1. For window message 133 the control resets its border style and paints a two-color frame
 * over the window through a MemDC.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Alririo.Empowering.DrawingTools;

namespace Alririo.Empowering.Windows.Forms
{
	[ToolboxBitmap(typeof(ListBox))]
	public class RadioListBox : UserControl
	{		
		#region ScrollBarColor
		static Color _borderColor1 = System.Drawing.Color.Empty;
	    static Color borderColor2 = System.Drawing.Color.FromArgb(219, 230, 242);
		private static Color borderColor1 {
					 get {
						 if (_borderColor1 == Color.Empty) {
							 _borderColor1 = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.FromArgb(80, 147, 31) : Color.FromArgb(16, 72, 112);  
						 }
						 return _borderColor1;
						 
					 }
			 
				 }
		#endregion
		
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Position of the checked button, or -1 when none is checked; kept in step by
		/// CheckedChangedHandler, SelectedIndex and RemoveAt.
		/// </summary>
		private int _index = -1;
		
		#region contructor
		public RadioListBox()
		{
			// The InitializeComponent method is required for Windows Form Designer support.
			this.InitializeComponent();
			
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			base.AutoScroll = true;
			base.BackColor = Common.AppearanceChange == Common.ModelEnum.Aspire ? System.Drawing.Color.FromArgb(242, 242, 242) : System.Drawing.Color.FromArgb(219, 230, 242);
			base.ForeColor = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.Black : System.Drawing.Color.FromArgb(3, 62, 104);
		}
		#endregion
 
		#region AlririoScrollBar Code
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			// Runs on every handle creation, including re-creations, so the scroll bar setup is
			// reapplied to each new window.
			AlririoScrollBar.SetScrollBar(this);
		}
		#endregion
		#region [Override]
		[Description("AutoScroll is read-only"), ReadOnly(true)]
		public new bool AutoScroll {
		  get {
			  return base.AutoScroll;
		  }
		}
		
		[Description("BackColor is read-only"), ReadOnly(true)]
		public new Color BackColor {
			get { return	base.BackColor; }
		}
		#endregion
		#region [Property]
		[Description("BackColor is read-only"),
		ReadOnly(true)]
		public int Count {
			get {
			  return this.Controls.Count;
			}
		}
		
		public int SelectedIndex {
      get {
        return _index;
      }
      set {
      	// Checking the button fires CheckedChangedHandler, which sets _index and raises
      	// SelectedIndexChanged before the assignment below. A value of -1 matches neither branch
      	// and changes nothing, leaving the current button checked.
      	if (value >= 0 && value < Controls.Count) {
	        RadioButton rb = (RadioButton)(Controls[value]);
	        rb.Checked = true;
	        _index = value;
	      } else if (value != -1){
	      	throw new IndexOutOfRangeException();
	      } 
      }
    }
		#endregion
		
		#region [Method]
		public string IndexOf(int index) {
			if (! (index < 0 || index >= Controls.Count))
			{
				return (Controls[index].Text);
			} else {
				throw new IndexOutOfRangeException();
			}
		}
		public void SetText(int index, string text) {
			if (! (index < 0 || index >= Controls.Count)) {
				Controls[index].Text = text;
			} else {
				throw new IndexOutOfRangeException();
			}
		}
		
		public void RemoveAt(int index)
		{
			if (index >= 0 && index < Controls.Count) {
				Controls.RemoveAt(index);
				// Example: with _index 3, removing 1 gives 2, removing 3 gives -1, and removing 5
				// leaves 3.
				if (index == _index) {
					_index = -1;
				} else if (index < _index) {
					_index--;
				}
				RearrangePos();
			} else {
				throw new IndexOutOfRangeException();
			}
		}
    
		public void Clear()
		{
			Controls.Clear();
			_index = -1;
		}
		
		public void Add(String str) {
			RadioButton rb = new RadioButton();
			// Reading Handle creates the window if it does not exist yet; the height comes from
			// measuring the button's ToString text in its font, plus 3 pixels.
			Graphics g = Graphics.FromHwnd(Handle);
			SizeF size = g.MeasureString(rb.ToString(), rb.Font);
			rb.Height = (int)size.Height + 3;
			
			rb.Text = str;
			rb.Left = 2;
			// Leaves 2 pixels on the left and 30 on the right of the control's width.
			rb.Width = Width - rb.Left - 30;
			// Stacks below the last child: with 20-pixel buttons the tops are 0, 20, 40.
			rb.Top = (Controls.Count > 0 ? Controls[Controls.Count - 1].Bottom : 0);
			rb.ForeColor = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.Black : System.Drawing.Color.FromArgb(3, 62, 104);
			rb.BackColor = System.Drawing.Color.Transparent;
			rb.CheckedChanged += new EventHandler(CheckedChangedHandler);
			Controls.Add(rb);
		}
    
		#endregion
		
		#region InitializeComponent	
		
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
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.Name ="RadioListBox";
		}
		
		#endregion

		#region WndProc for scroollbar color code
		protected override void WndProc (ref Message m) {
			if (m.Msg == 133) {
				// When this holds, the message reaches the base handler twice, before and after
				// BorderStyle and ForeColor are reset.
				if (IntPtr.Size == 8 || Common.AppearanceChange == Common.ModelEnum.Aspire) {
					base.WndProc (ref m);
				}
				this.BorderStyle = BorderStyle.FixedSingle;
				this.ForeColor = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.Black : System.Drawing.Color.FromArgb(3, 62, 104);
				base.WndProc (ref m);
				this.DrawBorder (m.HWnd);
			} else {
				base.WndProc (ref m);
			}
		}
		
		private void DrawBorder (IntPtr hWnd) {
			int offset = 0;
			MemDC markDC = new MemDC(hWnd,this.Width,this.Height);
			Graphics g = markDC.GetGraphics();
	      // Example: a 200x100 clip gives an outer rectangle (0,0,199,99) in borderColor1 and an
	      // inner one (1,1,197,97) in borderColor2.
	      Rectangle r = System.Drawing.Rectangle.Ceiling(g.VisibleClipBounds);
	      int x = 0;
	      int y = offset;
	      int width = r.Width - 1;
	      int height = r.Height - 1;
			Drawing.DrawRectangleWithFill(g, x, y, width, height, borderColor1);
			x = x + 1; y = y + 1; width = width - 2; height = height - 2 - offset;
			Drawing.DrawRectangleWithFill(g, x, y, width, height, borderColor2);
			g.Dispose();
			markDC.Dispose();
		}
    #endregion
    
		private int GetSelected() {
			for (int i = 0; i < Controls.Count; i ++)
			{
				RadioButton rb = (Controls[i]) as RadioButton;
				if (null != rb && rb.Checked)
				{
					return i;
				}
			}
			return -1;
		}
		
		[Category("AlririoEmpowering"),
		 Description("Occurs when the SelectedIndex property has changed.")]
		public event EventHandler SelectedIndexChanged;
		
		/// <summary>
		/// Fires for each button whose Checked flips, so one selection change can raise
		/// SelectedIndexChanged more than once; the event arguments passed are null.
		/// </summary>
		private void CheckedChangedHandler(object sender, EventArgs e) {
			_index = GetSelected();
			if (SelectedIndexChanged != null) {
				SelectedIndexChanged(this, null);
			}
		}
		
		private void RearrangePos() {
			// Restacks from the top in Controls order, each child starting at the previous one's
			// bottom.
			int top = 0;
			for (int i = 0; i < this.Controls.Count; i ++) {
				Control ctl = Controls[i];
				ctl.Top = top;
				top += ctl.Height;
			}
		}
	}
}
