using System;
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.Framework.Host;
using Alririo.Empowering.Framework.Presenter;

namespace Alririo.Empowering.Framework.AlphaBlendedLaunchBarView
{
	/// <summary>
	/// The window of a launched plug-in: its form image and text image on top, its function
	/// buttons down the left and its page beside them.
	/// </summary>
	public class Stage : System.Windows.Forms.Form, IStageView
	{
		private const int margin = 8;

		private System.Windows.Forms.PictureBox formImage;
		private System.Windows.Forms.PictureBox formTextImage;
		private System.Windows.Forms.Panel funcPanel;
		private UserControl page;
		private int pluginID;

		public Stage(IFrameworkPresenter p)
		{
			this.formImage = new System.Windows.Forms.PictureBox();
			this.formTextImage = new System.Windows.Forms.PictureBox();
			this.funcPanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			this.formImage.Location = new Point(margin, margin);
			this.formImage.SizeMode = PictureBoxSizeMode.AutoSize;
			this.formTextImage.SizeMode = PictureBoxSizeMode.AutoSize;
			this.funcPanel.Location = new Point(margin, margin);
			this.Controls.Add(this.formImage);
			this.Controls.Add(this.formTextImage);
			this.Controls.Add(this.funcPanel);
			this.AutoScaleMode = AutoScaleMode.None;
			this.FormBorderStyle = FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Name = "Stage";
			this.ResumeLayout(false);
		}

		public int PluginID
		{
			get { return pluginID; }
		}

		/// <summary>
		/// Lays out the plug-in's page, images and buttons and shows the window.
		/// </summary>
		public void ShowApp(PluginExt pex)
		{
			this.SuspendLayout();
			if (this.pluginID != pex.ID)
			{
				this.RemoveApp();
				this.pluginID = pex.ID;
				this.Text = pex.AppName;
				this.formImage.Image = pex.AppFormImage;
				this.formTextImage.Image = pex.AppFormTextImage;
				int top = margin + Math.Max(this.formImage.Height, this.formTextImage.Height) + margin;
				this.formTextImage.Location = new Point(this.formImage.Right + margin, margin);

				// Function buttons one under the other.
				int y = 0;
				int width = 0;
				if (pex.AppFuncBtns != null)
				{
					foreach (Control btn in pex.AppFuncBtns)
					{
						btn.Location = new Point(0, y);
						y += btn.Height + margin;
						width = Math.Max(width, btn.Width);
						this.funcPanel.Controls.Add(btn);
					}
				}
				this.funcPanel.Location = new Point(margin, top);
				this.funcPanel.Size = new Size(width, y);

				this.page = pex.AppPage;
				if (this.page != null)
				{
					this.page.Location = new Point(this.funcPanel.Right + margin, top);
					this.Controls.Add(this.page);
					this.page.SizeChanged += new EventHandler(this.page_SizeChanged);
				}
				this.FitPage();
			}
			this.ResumeLayout(true);
			this.Show();
			this.Activate();
		}

		/// <summary>
		/// The window holds the page, which takes the size of the part of the plug-in it shows.
		/// </summary>
		private void FitPage()
		{
			int right = (this.page != null ? this.page.Right : this.funcPanel.Right);
			int bottom = (this.page != null ? this.page.Bottom : this.funcPanel.Top);
			this.ClientSize = new Size(Math.Max(right, this.formTextImage.Right) + margin,
				Math.Max(bottom, this.funcPanel.Bottom) + margin);
		}

		private void page_SizeChanged(object sender, EventArgs e)
		{
			this.FitPage();
		}

		/// <summary>
		/// The page and buttons belong to the plug-in: they are taken off before the window goes.
		/// </summary>
		private void RemoveApp()
		{
			if (this.page != null)
			{
				this.page.SizeChanged -= new EventHandler(this.page_SizeChanged);
				this.Controls.Remove(this.page);
				this.page = null;
			}
			this.funcPanel.Controls.Clear();
		}

		protected override void OnClosed(EventArgs e)
		{
			this.RemoveApp();
			base.OnClosed(e);
		}

		#region IStageView Members

		void IStageView.Close()
		{
			this.Close();
		}

		#endregion
	}
}
