/*
 * A borderless, layered form that draws a drop-shadow bitmap along the bottom and right edges and
 * stays pinned to its owner's location. Each size change rebuilds the bitmap in CreateMap and
 * applies it with WIN32.ApplyPerPixelFormMap. Activating the shadow hands focus back to the owner,
 * and closing the shadow closes the owner as well.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Alririo.Empowering.Windows.Forms.Resources;
using Alririo.Empowering.DrawingTools;

namespace Alririo.Empowering.Windows.Forms
{
	/// <summary>
	/// DialogShadow
	/// </summary>
	internal class DialogShadow : System.Windows.Forms.Form
	{
		internal static Point g_offsetShadow;

		private System.ComponentModel.Container components = null;
		private Bitmap m_mapShadow = null;

		private bool m_bApplyMap = false;
		/// <summary>
		/// Horizontal offset of the bottom-left corner piece; the bottom strip starts right after
		/// that piece.
		/// </summary>
		private int m_nLeftMargine = 0;

		public DialogShadow()
		{
			InitializeComponent();

			this.SizeChanged += new System.EventHandler(DialogShadow_SizeChanged);			
			this.Activated += new System.EventHandler(DialogShadow_Activated);
			this.LocationChanged += new System.EventHandler(DialogShadow_LocationChanged);
		}

		protected override void Dispose( bool disposing )
		{
			// The Region is detached before it is disposed so the form never holds a disposed
			// region.
			if (this.Region != null)
			{
				Region rgn = this.Region;
				this.Region = null;
				rgn.Dispose();
			}

			if( disposing )
				if(components != null) components.Dispose();
			base.Dispose( disposing );
		}

		/// <summary>
		/// Designer required.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            this.Size = new Size(300, 300);
			this.Text = "";
			this.FormBorderStyle = FormBorderStyle.None;
			this.ShowInTaskbar = false;
			this.AutoScale = false;
			this.StartPosition = FormStartPosition.Manual;
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams cp = base.CreateParams;
				// The layered extended style lets the window be shown from a per-pixel alpha
				// bitmap instead of normal painting.
				cp.ExStyle |= 0x00080000; // WS_EX_LAYERED

				return cp;
			}

		}

		// Events:

		private void DialogShadow_SizeChanged(object sender, System.EventArgs e)
		{
			// Re-entrancy guard: a size change raised while the map is rebuilt or applied does not
			// start a nested rebuild.
			if(m_bApplyMap) return;
			m_bApplyMap = true;

			CreateMap();
			WIN32.ApplyPerPixelFormMap(this, m_mapShadow);
			if(this.Owner != null)	this.Location = this.Owner.Location;
				
			m_bApplyMap = false;
		}

		private void DialogShadow_Activated(object sender, System.EventArgs e)
		{
			// Clicking the shadow passes activation straight back to the owner.
			if(this.Owner != null) this.Owner.Activate();
		}

		protected override void OnClosing(CancelEventArgs e)
		{
			base.OnClosing (e);

			if(this.Owner != null) this.Owner.Close();
		}

		private void CreateMap()
		{
			if(m_mapShadow != null)
			{
				m_mapShadow.Dispose();
				m_mapShadow = null;
			}

			m_mapShadow = new Bitmap(this.Size.Width, this.Size.Height, PixelFormat.Format32bppPArgb);

			Graphics g = Graphics.FromImage(m_mapShadow);
			// Alpha 0 leaves every pixel that no piece covers fully transparent.
			SolidBrush solidBrushBackgroud = new SolidBrush(Color.FromArgb(0, 255, 255, 255));
			g.FillRectangle(solidBrushBackgroud, 0, 0, this.Size.Width, this.Size.Height);
			solidBrushBackgroud.Dispose();

			Bitmap drawer = null;

			drawer = DialogShadowResources.S_LB;	
			Rectangle rect = new Rectangle(m_nLeftMargine, this.Size.Height - drawer.Height, drawer.Width, drawer.Height);	
			Drawing.DrawTexture(g, rect, drawer);

			drawer = DialogShadowResources.S_B;
			// The bottom strip fills the gap between the corners. For example, on a 300 px wide
			// form with a margin of 0 and corners 20 px wide, it starts at x=20 and is 260 px
			// wide.
			rect = new Rectangle(m_nLeftMargine + DialogShadowResources.S_LB.Width, this.Size.Height - drawer.Height, this.Width - m_nLeftMargine - DialogShadowResources.S_LB.Width - DialogShadowResources.S_RB.Width, drawer.Height);	
			Drawing.DrawTexture(g, rect, drawer);

			drawer = DialogShadowResources.S_RB;
			rect = new Rectangle(this.Size.Width - drawer.Width, this.Size.Height- drawer.Height, drawer.Width, drawer.Height);	
			Drawing.DrawTexture(g, rect, drawer);

			drawer = DialogShadowResources.S_RM;
			rect = new Rectangle(this.Size.Width -drawer.Width, DialogShadowResources.S_RT.Height, drawer.Width, this.Height - DialogShadowResources.S_RT.Height - DialogShadowResources.S_RB.Height);	
			Drawing.DrawTexture(g, rect, drawer);

			drawer = DialogShadowResources.S_RT;
			rect = new Rectangle(this.Size.Width - drawer.Width, 0, drawer.Width, drawer.Height);	
			Drawing.DrawTexture(g, rect, drawer);
			
			g.Dispose();
		}

		private void DialogShadow_LocationChanged(object sender, System.EventArgs e)
		{
			if(this.Owner != null)
			{
				// An equal position returns early so that setting Location does not raise this
				// event again; any other position snaps back to the owner.
				if(this.Location.X == this.Owner.Location.X && this.Location.Y == this.Owner.Location.Y) return;
				else this.Location = this.Owner.Location;
			}
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc (ref m);

			if(m.Msg == 0x0011) // WM_QUERYENDSESSION
			{
				// A result of 1 lets the session end proceed.
				m.Result = (IntPtr)1; return;
			}
			else if(m.Msg == 0x0016) // WM_ENDSESSION
			{
				m.Result = (IntPtr)0;
				// Closing here also closes the owner, through OnClosing.
				this.Close();
			}
		}
	}
}
