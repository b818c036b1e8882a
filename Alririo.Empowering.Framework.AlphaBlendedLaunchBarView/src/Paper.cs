/*
 * A borderless, maximized, topmost form at 60% opacity that serves as a backdrop onto which plugin
 * widgets are dropped. On construction it registers a global hotkey. Either that hotkey or a click
 * unregisters it and calls presenter.SwitchState, and the click also closes the form. Dropping an
 * int plugin id asks the presenter to show that widget at the drop point, pulled back so it fits
 * on the primary screen. The presenter controls the form through IPaperView: show, hide, close,
 * mask colour and a dimmed background image.
 */
using System;
using System.Drawing;
using Alririo.Empowering.Framework.Presenter;
using Alririo.Empowering.Framework.Shared;
using System.Windows.Forms;
using Alririo.Empowering.Framework.Host;

namespace Alririo.Empowering.Framework.AlphaBlendedLaunchBarView
{
	public class Paper : System.Windows.Forms.Form, Alririo.Empowering.Framework.Presenter.IPaperView
	{
		/// <summary>
		/// Id under which the hotkey is registered; unregistering must use the same id and window
		/// handle.
		/// </summary>
		private const int myhotkeycode = 9999;

		private System.ComponentModel.Container components;

        private IFrameworkPresenter presenter;
        private ILaunchBarView launchbar;

		public Paper(IFrameworkPresenter p, ILaunchBarView bar)
		{
            this.presenter = p;
            this.launchbar = bar;
            this.InitializeComponent();
            this.TopMost = true;
            // Runs after InitializeComponent; reading Handle creates the window if it does not
            // exist yet.
            Win32.RegisterHotKey(this.Handle, myhotkeycode, 1, (int)System.Windows.Forms.Keys.Tab);
        }

		protected override void WndProc(ref Message m)
		{
	
			switch(m.Msg)
			{
				case 0x0312:
					// The hotkey is released before the state switch, so it fires only once for
					// each registration.
					Win32.UnregisterHotKey(this.Handle, myhotkeycode);
                    presenter.SwitchState();
					break;

                case 0x031E:
                    this.Refresh();
                    break;
			}

			base.WndProc(ref m);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Paper)); 
			this.AllowDrop = true;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 229);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
			this.MinimizeBox = false;
			this.Name = "Paper";
			this.Opacity = 0.6;
			this.ShowInTaskbar = false;
			this.Text = "Paper";
			this.TopMost = true;
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Click += new System.EventHandler(this.Paper_Click);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Paper_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Paper_DragEnter);
		}

		private void Paper_Click(object sender, System.EventArgs e)
		{
            Win32.UnregisterHotKey(this.Handle, myhotkeycode);
            this.presenter.SwitchState();
            this.Close();
		}

		private void Paper_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
            // The drag payload is the plugin id; DragEnter lets only int data through.
            int id = (int)e.Data.GetData(typeof(int));
            int posx = e.X;
            int posy = e.Y;

            // Make sure the position is not over the bound.
            Rectangle rcScreenBounds = Screen.PrimaryScreen.Bounds;
            PluginExt p = presenter.FindPlugin(id);
            if (p != null && p.Widget != null)            
            {
                // Only the right and bottom edges are limited. With a screen 1920 wide and a
                // widget 200 wide, a drop at X 1800 becomes 1720. If the plugin or its widget is
                // null, the raw drop point is used.
                if (e.X > rcScreenBounds.Width - p.Widget.Size.Width)
                    posx = rcScreenBounds.Width - p.Widget.Size.Width;
                if (e.Y > rcScreenBounds.Height - p.Widget.Size.Height)
                    posy = rcScreenBounds.Height - p.Widget.Size.Height;            
            }
            this.presenter.ShowWidget(id, posx, posy);
		}

        private void Paper_DragEnter(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(int)))
            {
                e.Effect = DragDropEffects.Move;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

		public void SetMaskColor(Color c)
		{
		    this.BackColor = c;
		}

		public void SetBackgroundImg(Bitmap Img)
        {
		    if ( Img!=null )
		    {
		        Image image = (Image)Img;
		        System.Drawing.Imaging.ImageAttributes attr = new System.Drawing.Imaging.ImageAttributes();
		        int nWidth = image.Width;
		        int nHeight = image.Height;
		        // Each colour channel is multiplied by 0.3 and then 0.1 is added, while alpha is
		        // left unchanged. Full white (1.0) becomes 0.4, and black becomes 0.1.
		        float[][] matrixItems={
		                                    new float[] {0.3f,0.0f,0.0f,0.0f,0.0f},
		                                    new float[] {0.0f,0.3f,0.0f,0.0f,0.0f},
		                                    new float[] {0.0f,0.0f,0.3f,0.0f,0.0f},
		                                    new float[] {0.0f,0.0f,0.0f,1.0f,0.0f},
		                                    new float[] {0.1f,0.1f,0.1f,0.0f,1.0f}};
		        System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix(matrixItems);                 
		        attr.SetColorMatrix(colorMatrix,
		            System.Drawing.Imaging.ColorMatrixFlag.Default,
		            System.Drawing.Imaging.ColorAdjustType.Bitmap);
		        // The image is redrawn onto itself, so the bitmap passed in is altered in place
		        // and then used as the background.
		        Graphics g=Graphics.FromImage(image);
		        g.DrawImage(image,new Rectangle(0,0,nWidth,nHeight),0,0,nWidth, nHeight,
		            GraphicsUnit.Pixel,attr);		        
		        this.BackgroundImage = image;
		    }
		}

		// IPaperView Handle
		public System.Windows.Forms.Form GetPaperForm()
		{
			return this;
		}

        void IPaperView.Show()
        {
            base.Show();
        }

        void IPaperView.Close()
        {
            this.Close();
        }

        void IPaperView.Hide()
        {
            this.Hide();
        }

        event System.EventHandler IPaperView.Closed
        {
            add { this.Closed += value; }
            remove { this.Closed -= value; }
        }
        
	}
}
