using			System;
using			System.ComponentModel;
using			System.Drawing;
using			System.Windows.Forms;

namespace Alririo.Empowering.Windows.Forms
{
	/// <summary>
	/// Summary description for TransDropDownForm.
	/// </summary>
	public class TransDropDownForm:Form
	{ 
		/// <summary>
		/// Occurs when the SelectedIndex property has changed.
		/// </summary>
		public event EventHandler SelectedIndexChanged = null;
		/// <summary>
		/// Gets the index of the selected item.
		/// </summary>
        public int SelectedIndex
        {
            get { return this.selectedIndex; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // WS_EX_LAYERED is needed so the window content can come from a per-pixel alpha
                // bitmap rather than normal painting.
                cp.ExStyle |= 0x00080000;	// Turn on WS_EX_LAYERED
                return cp;
            }
        }

        private int selectedIndex = -1;
		protected System.Drawing.Bitmap			m_mapWindow = null; // 本窗口映象
		protected System.Drawing.Bitmap			m_mapBG = null;    
		
		ItemInTransDropDownFormArray	m_colItems = null;
		private static int					g_nTopMargine = 4;
		private static int					g_nLeftMargine = 4;
		private static int					g_nRightMargine = 9;
		private static int					g_nBottomMargine = 10;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		public TransDropDownForm()
		{
			//
			// Required for Windows Form Designer support
			//
			ControlAdded+= new ControlEventHandler(TransDropDownForm_ControlAdded);
			InitializeComponent();
			Deactivate+= new EventHandler(TransDropDownForm_Deactivate);
			VisibleChanged+= new EventHandler(TransDropDownForm_VisibleChanged);
			this.Closing+=new CancelEventHandler(TransDropDownForm_Closing);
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "TransDropDownForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "TransDropDownForm";
			this.TopMost = true;
			this.Visible = false;
			this.SizeChanged+=new EventHandler(TransDropDownForm_SizeChanged);
			this.ForeColor = Color.Black;
		}
		#endregion
		private void TransDropDownForm_ControlAdded(object sender, ControlEventArgs e)
		{
			// A child never paints itself on a layered window, so any visual change must recompose
			// the window bitmap.
			e.Control.TextChanged+= new System.EventHandler(Control_Invalidated);
			e.Control.Invalidated+=new System.Windows.Forms.InvalidateEventHandler(Control_Invalidated);
			e.Control.EnabledChanged+= new System.EventHandler(Control_Invalidated);
			e.Control.VisibleChanged+=new System.EventHandler(Control_Invalidated);
		}
		protected void Control_Invalidated(object sender, InvalidateEventArgs e)
		{
			Control_Invalidated(sender);
		}
		protected void Control_Invalidated(object sender, System.EventArgs e)
		{
			Control_Invalidated(sender);
		}
		private void Control_Invalidated(object sender)
		{
			Control control = sender as Control;
			if( control != null )
			{
				// call parent to redraw part which is intersected with this control
				OnPaint(control.Bounds);

			}
		}
		protected virtual void CreateBG()
		{
			if( Size.IsEmpty )
			{
				return; 
			}
			if( m_mapBG != null )
			{
				m_mapBG.Dispose();
			}

			m_mapBG = new Bitmap( Size.Width, Size.Height , System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			if( m_mapBG == null )
				return; 
			Graphics g = Graphics.FromImage( m_mapBG );
			if( g == null )
				return; 

			OnPaintBackground( g );
			g.Dispose();	
		}
		public void OnPaint(Rectangle rectClip)
		{
			if( ! Visible )
			{
				return; 
			}
			if( Size.IsEmpty )
			{
				return;
			}

			// A partial repaint needs an existing window bitmap; without one, the whole window is
			// rebuilt instead.
			if( m_mapWindow == null )
			{
				// Ensure the window map created. refresh the whole client area
				OnPaint( );
				return;
			}
			Graphics g = Graphics.FromImage( m_mapWindow );
			// SourceCopy with a fully transparent brush clears the clip area to alpha 0, so stale
			// pixels do not blend under the new ones.
			SolidBrush sb1 = new SolidBrush(Color.FromArgb(0, 255, 255, 255));
			g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
			try
			{
				g.FillRectangle( sb1 , rectClip);
			}
			catch (System.Runtime.InteropServices.ExternalException)
			{
				// Do nothing
			}
			g.CompositingMode = System.Drawing.Drawing2D.CompositingMode.SourceOver;

			// paint background
			if( m_mapBG != null )
			{
				// paint background
				g.DrawImage( m_mapBG, rectClip, rectClip , GraphicsUnit.Pixel );
			}

			// paint the controls
			for( int nLoopControls = 0 ; nLoopControls < Controls.Count ; nLoopControls ++ )
			{
				// verify the pointer.
				if( Controls[nLoopControls] == null )
					continue;

				// If this control intersects the current update rectangle, draw it.
				if( rectClip.IntersectsWith( Controls[nLoopControls].Bounds ) )
				{
					// Only controls that touch the clip rectangle are redrawn; the rest keep their
					// pixels in the window bitmap.
					DrawControl( g , Controls[nLoopControls] , rectClip );
				}
			} // end loop 

			// Dtae structure
			if( g != null )
				g.Dispose();

			// Apply mapping with border radius.
			WIN32.ApplyPerPixelFormMap( this , m_mapWindow ); 
		}
		public void OnPaint()
		{
			if( ! Visible )
			{
				return;
			}
			if( Size.IsEmpty )
			{
				return;
			}
			// If the old window map hasn't been deleted, delete it

			if( m_mapWindow != null )
			{
				m_mapWindow.Dispose();
			}

			// Create a new map for the updated window and tell Win32 to use it
			m_mapWindow = new Bitmap( Size.Width , Size.Height );
			if( m_mapWindow == null )
				return; 

			// Create DC for this bitmap.
			Graphics g = Graphics.FromImage( m_mapWindow );
			// draw background
			if( m_mapBG != null )
			{
				g.DrawImage( m_mapBG , new Rectangle(0,0,Size.Width , Size.Height ) );
			}

			// Call each control in the window and ask it to paint itself (if it needs to)  
			for( int nLoopControls = 0 ; nLoopControls < Controls.Count ; nLoopControls ++ )
			{
				// verify the pointer.
				if( Controls[nLoopControls] == null )
					continue;

				DrawControl( g , Controls[nLoopControls] );
			} // end loop 

			// Dtae structure
			if( g != null )
				g.Dispose();

			// Apply mapping with border radius.
			WIN32.ApplyPerPixelFormMap( this , m_mapWindow ); 
		}
		protected void DrawControl( Graphics g , Control objControl , Rectangle rectClip )
		{
			if( g == null || objControl == null )
				return; 

			// Is the control visable.
			if( ! objControl.Visible )
				return; 
			if( objControl.Size.IsEmpty )
				return; 

			// Create a temporary map on which the control can draw itself.
			Rectangle rectPaint = Rectangle.Intersect( rectClip, objControl.Bounds );

			Bitmap map  = new Bitmap( objControl.Size.Width , objControl.Size.Height );
			Graphics gmap = Graphics.FromImage( map );

			// Create a drawing context for the map and actually ask the control to draw itself
			PaintEventArgs pea = new PaintEventArgs( gmap , rectPaint );
			InvokePaint( objControl , pea );
			gmap.Dispose();
			// paint to graph
			g.DrawImage( map , rectPaint , rectPaint.Left - objControl.Bounds.Left , rectPaint.Top - objControl.Bounds.Top , rectPaint.Width , rectPaint.Height , GraphicsUnit.Pixel );
			map.Dispose();
		}
		protected void DrawControl(System.Drawing.Graphics g, System.Windows.Forms.Control objControl)
		{
			if( g == null || objControl == null )
				return; 

			// Is the control visable.
			if( ! objControl.Visible )
				return; 
			if( objControl.Size.IsEmpty )
				return; 

			Bitmap map  = new Bitmap( objControl.Size.Width , objControl.Size.Height );
			
			// Create a drawing context for the map and actually ask the control to draw itself
			Graphics gmap = Graphics.FromImage( map );

			PaintEventArgs pea = new PaintEventArgs( gmap , objControl.ClientRectangle );
			InvokePaint( objControl , pea );
			gmap.Dispose();
			// paint to graph
			g.DrawImage( map , objControl.Bounds );
			map.Dispose();
		}
		protected void OnPaintBackground( Graphics g )
		{

			Alririo.Empowering.DrawingTools.Drawing.DrawBorder( g 
				, new Rectangle( 0 , 0 , Size.Width , Size.Height ) 
				,
				new Bitmap[]
				{
					Resources.TransDropDownForm.BG_LT ,
					Resources.TransDropDownForm.BG_LM ,
					Resources.TransDropDownForm.BG_LB ,
					Resources.TransDropDownForm.BG_RT ,
					Resources.TransDropDownForm.BG_RM ,
					Resources.TransDropDownForm.BG_RB ,
					Resources.TransDropDownForm.BG_T ,
					Resources.TransDropDownForm.BG_B ,
					Resources.TransDropDownForm.BG_M 
				}
			); 

		}
		private void TransDropDownForm_Deactivate(object sender , EventArgs e )
		{
			// Losing focus closes and disposes the form, so each instance is shown only once.
			this.Close();
		}
		private void label_Click(object sender, EventArgs e)
		{
			for( int nLoopItems = 0 ; nLoopItems < m_colItems.Count ; nLoopItems ++ )
			{
				ItemInTransDropDownForm item = m_colItems[nLoopItems] as ItemInTransDropDownForm;
				if( item == null )
					continue;
				// The clicked label is matched by reference, and the index reported is its
				// position in the item list, counting null entries. Every item's label link is
				// cleared afterwards, so the list can be passed to Show again.
				if( item.m_obj == sender )
				{
					selectedIndex = nLoopItems;
					// trigger SelectedIndexChange event
					if( SelectedIndexChanged != null )
					{
						// fire event
						SelectedIndexChanged( this , new System.EventArgs());
					}
					
				}
				item.m_obj = null;
			}
			this.Close();
		}
		private void TransDropDownForm_VisibleChanged(object sender, EventArgs e)
		{
			// The background and the window bitmap are built only once the form is visible,
			// because OnPaint does nothing while it is hidden.
			if( this.Visible )
			{ 
				// calculate background bitmap
				CreateBG( );
				// Repaint the controls
				OnPaint();
			}
		}

		public void Show(Form iOwner , ItemInTransDropDownFormArray lstLabel , Point posStartup , int nWidth , int nImageCount )
		{
			// Turns the requested outer width into an inner item width, then adds 5. Example: 120
			// becomes 120 - 13 + 5 = 112.
			nWidth -= ( g_nLeftMargine + g_nRightMargine );
			nWidth += 5;
			// copy selector
			m_colItems = lstLabel;

			// Calculate the rectangle
			Size size = new Size( nWidth , 0 );		

			// Items reserve room for at most two images.
			if( nImageCount > 2 )
			{
				nImageCount = 2;
			}

			// Adjust the size of this form.
			for( int nLoopItems = 0 ; nLoopItems < m_colItems.Count ; nLoopItems ++ )
			{
				ItemInTransDropDownForm item = m_colItems[nLoopItems] as ItemInTransDropDownForm;
				if( item == null )
					continue;
				// create labels
				LabelInTransDropDown tmp = new LabelInTransDropDown( item );
				tmp.ForeColor = this.ForeColor;
				tmp.Font = this.Font;
				tmp.m_nImageCount = nImageCount;
				tmp.BackColor = item.m_clrBG;
				tmp.m_bBG = item.m_bBG;
				tmp.ForeColor = item.m_clrForeColor;
				Size szItem = tmp.MeatureItem();
				// The form grows to fit the widest item; every item is then stretched to that
				// width.
				if( szItem.Width > size.Width )
				{
					size.Width = szItem.Width;
				}
				size.Height += szItem.Height;
				// Assign back to this
				item.m_obj = tmp;
			}

			// BG margine
			size.Width += ( g_nLeftMargine + g_nRightMargine );
			size.Height += ( g_nTopMargine + g_nBottomMargine );
			
			// now Adjust the size of this form.
			Size = size;
			// move window
			Location = posStartup;  

			Rectangle rect = new Rectangle( g_nLeftMargine , g_nTopMargine , ( Size.Width - g_nLeftMargine - g_nRightMargine ) , ( Size.Height - g_nTopMargine - g_nBottomMargine ) );

			// add controls to window
			for( int nLoopItems = 0 ; nLoopItems < m_colItems.Count ; nLoopItems ++ )
			{
				ItemInTransDropDownForm item = m_colItems[nLoopItems] as ItemInTransDropDownForm;
				if( item == null )
					continue;
				item.m_obj.Location = new Point( rect.Left , rect.Top );
				Size szItem = item.m_obj.MeatureItem();
				item.m_obj.Size = new Size( rect.Width , szItem.Height );
				// Each label is placed directly below the previous one inside the margins.
				rect = new Rectangle( rect.Left , rect.Top + szItem.Height , rect.Width , rect.Height - szItem.Height );
				Controls.Add( item.m_obj );
				// add click event
				item.m_obj.Click+= new EventHandler(label_Click);
			}
			Owner = iOwner;
			// Show window.
			base.Show();
		}

		private void TransDropDownForm_SizeChanged(object sender, EventArgs e)
		{
			CreateBG();
		}

		private void TransDropDownForm_Closing(object sender, CancelEventArgs e)
		{
			// Detaching the owner on close keeps the owner form from holding a reference to this
			// pop-up.
			Owner=null;
		}

	}

}
