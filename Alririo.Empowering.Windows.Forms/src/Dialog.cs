/*
 * A fixed-border dialog Form that other dialogs build on. The constructor applies the designer
 * defaults, then picks the background from Common.AppearanceChange, sets the default icon and
 * manual placement, wires the help button, and adds three hidden SysImgButton controls. Those
 * button clicks route to the same virtual callbacks that subclasses override. The caption
 * properties push their values into the form's Font, Icon and Text and repaint. WndProc consents
 * to a session end and closes the dialog when the session ends.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Alririo.Empowering.Windows.Forms
{
	/// <summary>
	/// Summary description for DialogEx.
	/// </summary>
	
	public class Dialog : System.Windows.Forms.Form
	{
		#region Public
		
		/// <summary>
		/// The setter also replaces the form's Font, which child controls inherit unless they set
		/// their own. Invalidate(true) repaints the children too.
		/// </summary>
		[System.ComponentModel.Category("AlririoEmpowering")]
		public Font CaptionFont
		{
			set
			{
				this.captionFont = value;
				this.Font = this.captionFont;
				this.Invalidate(true);
			}
			get
			{
				return this.captionFont;
			}
		}
		
		/// <summary>
		/// Hides the base member only to list it under the AlririoEmpowering category; get and set
		/// forward to base.
		/// </summary>
		[System.ComponentModel.Category("AlririoEmpowering")]
		public bool HelpButton
		{
			set
			{
				base.HelpButton = value;
			}
			get
			{
				return base.HelpButton;
			}
		}
		
		[System.ComponentModel.Category("AlririoEmpowering")]
		public bool MinimizeBox
		{
			set
			{
				base.MinimizeBox = value;
			}
			get
			{
				return base.MinimizeBox;
			}
		}
		
		[System.ComponentModel.Category("AlririoEmpowering")]
		public Bitmap CaptionIcon
		{
			set
			{
				// A null bitmap restores the eLogoIcon resource. Otherwise the bitmap is converted
				// through GetHicon into an Icon, kept in icon_captionIcon, and assigned.
				this.bmp_captionIcon = value;
				if (this.bmp_captionIcon == null)
				{
					this.Icon = DialogRes.eLogoIcon;
				}
				else
				{
					this.icon_captionIcon = System.Drawing.Icon.FromHandle(this.bmp_captionIcon.GetHicon());
					this.Icon = this.icon_captionIcon;
				}
				this.Invalidate(true);
			}
			get
			{
				return this.bmp_captionIcon;
			}
		}
		
		[System.ComponentModel.Category("AlririoEmpowering")]
		public string CaptionText
		{
			set
			{
				this.captionText = value;
				this.Text = value;
				this.Invalidate(true);
			}
			get
			{
				return this.captionText;
			}
		}

		public bool TopMost
		{
			get
			{
				return base.TopMost;
			}
			set
			{
				base.TopMost = value;
			}
		}

		[System.ComponentModel.Category("AlririoEmpowering")]
		public bool ShowCaptionIcon
		{
			set
			{
				this.showCaptionIcon = value;
				this.Invalidate(true);
			}
			get
			{
				return this.showCaptionIcon;
			}
		}

		#endregion
		#region Member Variable

		private const int WM_QUERYENDSESSION = 0x0011;
		private const int WM_ENDSESSION = 0x0016;

		/// <summary>
		/// Holds the model-dependent color chosen in the constructor.
		/// </summary>
		private Color backColor = Color.Empty;
		private Font captionFont = null;
		private Bitmap bmp_captionIcon = null;
		private Icon icon_captionIcon = null;
		private string captionText = String.Empty;
		private bool showCaptionIcon = true;
		
		#endregion

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The caption buttons that dialogs built on this one name in their designer code. The
		/// window's own caption (FixedDialog) already shows close, minimize and help, so these stay
		/// hidden; they call the same callbacks.
		/// </summary>
		protected SysImgButton m_btnClose, m_btnMin, m_btnHelp;

		#region Constructor
		
		public Dialog()
		{
			// Enabling this style lets BackColor take a color with alpha below 255, which a
			// Control otherwise rejects.
			this.SetStyle( 
				ControlStyles.SupportsTransparentBackColor, 
				true);

			InitializeComponent();

			// A bold 12-pixel font stored for CaptionFont. The form's Font stays the Regular font
			// from InitializeComponent until the CaptionFont setter runs.
			this.captionFont = new System.Drawing.Font(
				"Arial", 
				12F, 
				System.Drawing.FontStyle.Bold,
				System.Drawing.GraphicsUnit.Pixel);

			this.SuspendLayout();
			
			// BackColor
			this.backColor = Common.AppearanceChange == Common.ModelEnum.Aspire ? Color.FromArgb(242, 242, 242) :
                                                                                  Color.FromArgb(194, 207, 218);
			this.BackColor = backColor;

			// Icon
			if (this.bmp_captionIcon == null)
			{
                this.Icon = DialogRes.eLogoIcon;
			}

			// Location
			this.StartPosition = FormStartPosition.Manual;

			// callback
			this.HelpButtonClicked += new CancelEventHandler(this.OnBtnHelp);
			this.m_btnClose = new SysImgButton();
			this.m_btnClose.SysBtnType = SysImgButton.AlririoSysBtnType.TypeClose;
			this.m_btnClose.Click += new EventHandler(this.OnBtnClose);
			this.m_btnMin = new SysImgButton();
			this.m_btnMin.SysBtnType = SysImgButton.AlririoSysBtnType.TypeMin;
			this.m_btnMin.Click += new EventHandler(this.OnBtnMinimize);
			this.m_btnHelp = new SysImgButton();
			this.m_btnHelp.SysBtnType = SysImgButton.AlririoSysBtnType.TypeHelp;
			this.m_btnHelp.Click += new EventHandler(this.OnBtnHelp);
			// The buttons are hidden but stay in Controls, so disposing the form also disposes
			// them.
			this.m_btnClose.Visible = this.m_btnMin.Visible = this.m_btnHelp.Visible = false;
			this.Controls.AddRange(new Control[] { this.m_btnClose, this.m_btnMin, this.m_btnHelp });

			this.ResumeLayout(false);
		}
		#endregion
		#region DefaultCallback
		protected virtual void OnBtnClose(Object sender, System.EventArgs e)
		{
			// DialogResult is set before Close so that ShowDialog returns Cancel.
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		protected virtual void OnBtnMinimize(Object sender, System.EventArgs e)
		{
			this.WindowState = FormWindowState.Minimized;
		}

		/// <summary>
		/// Does nothing by default; one override handles both the caption help button and
		/// m_btnHelp.
		/// </summary>
		protected virtual void OnBtnHelp(Object sender, System.EventArgs e)
		{
		}

		#endregion
		#region Show Method

		public new DialogResult ShowDialog()
		{
			return base.ShowDialog();
		}
		public new DialogResult ShowDialog(IWin32Window owner)
		{
			return base.ShowDialog(owner);
		}
		
		#endregion
		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			switch(m.Msg)
			{				
				// A Result of 1 signals consent to ending the session; base.WndProc still runs
				// afterwards for every message.
				case WM_QUERYENDSESSION:			// 0x0011
					// allow the session to end
                    m.Result = new IntPtr(1);
					break;
				case WM_ENDSESSION:		// 0x0016
					// Closes the dialog once the session is actually ending.
					m.Result = new IntPtr(0);
					// close the dialog when the session ends
					this.Close();
					break;
				default:
					break;
			}
			
			base.WndProc(ref m);
		}
		protected override void Dispose(bool disposing)
		{
			// The components container is disposed only on the managed path; base.Dispose runs in
			// both cases.
			if( disposing )
			{
				if (components != null) 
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
            this.SuspendLayout();
            // 
            // DialogEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(284, 264);
            this.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.ForeColor = System.Drawing.Color.FromArgb(3, 62, 104);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "DialogEx";
            this.ResumeLayout(false);
		}
		#endregion

	}
}
