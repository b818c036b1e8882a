/*
 * Shows a custom message box whose buttons, icon and text come from fields set by the caller
 * before it is shown. ShowDialog first calls AdjustFunction, which gives up to three buttons their
 * text and DialogResult and fills lstButton. It then calls LocationButton, which right-aligns
 * those buttons along the bottom. LocationButton runs again on every resize. OnPaintBackground
 * draws the icon and message straight onto the form instead of using label controls. A button
 * click copies that button's DialogResult to the form, which ends the modal loop.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Alririo.Empowering.DrawingTools;
using Alririo.Empowering.Windows.Forms;

namespace Alririo.Empowering.Windows.Forms
{
	internal class DialogMessageBox : Alririo.Empowering.Windows.Forms.Dialog
	{
		/// <summary>
		/// Horizontal gap in pixels left between neighbouring buttons when LocationButton steps
		/// leftward.
		/// </summary>
		const int m_nBtnDis = 5;
		/// <summary>
		/// Gap between icon and text; each icon shift in OnPaintBackground applies half of it on
		/// each side.
		/// </summary>
		const int m_nIconTextDis = 12;
		const TextRenderingHint m_renderHint = TextRenderingHint.AntiAliasGridFit;

		internal MessageBoxButtons	m_buttons = MessageBoxButtons.OK;
		Button	m_btn1;
		Button	m_btn2;
		Button	m_btn3;
		private System.ComponentModel.Container components = null;
		internal MessageBoxIcon		m_icon = MessageBoxIcon.None;
		internal Icon				m_hIcon = null;
		internal String				m_strMessage = "";
		/// <summary>
		/// Left (X) and top (Y) margins of the icon-and-text area, measured from the form's outer
		/// Size.
		/// </summary>
		Point						m_posContentLeftTop = new Point(29, 34);
		/// <summary>
		/// Right (X) and bottom (Y) margins of the same area; the bottom margin leaves room for the
		/// buttons.
		/// </summary>
		Point						m_posContentRightBottom = new Point(29, 50);
		/// <summary>
		/// Offset of the bottom-right button corner from the outer Size: 15 from the right edge, 40
		/// from the bottom edge.
		/// </summary>
		Point						m_btnMargin = new Point(15, 40);
		/// <summary>
		/// Visible buttons in placement order; the first entry is placed rightmost.
		/// </summary>
		ArrayList					lstButton = new ArrayList(3);
        string culture = "en";

		public DialogMessageBox()
		{
            // The resource keys use an underscore, so the Chinese parent cultures are rewritten
            // from "zh-CHT"/"zh-CHS" to "zh_CHT"/"zh_CHS" to match the "{ID}_{culture}" key built
            // in getLocalizedText. Norwegian (nb-NO) has the parent "nb"; its texts are keyed "no".
            culture = System.Threading.Thread.CurrentThread.CurrentCulture.Parent.Name;
            if (culture.Equals("zh-CHT")) culture = "zh_CHT";
            else if (culture.Equals("zh-CHS")) culture = "zh_CHS"; 
            else if (culture.Equals("nb")) culture = "no";
			InitializeComponent();
			
			// All three buttons share one handler, which reads the result from the sender.
			m_btn1.Click += new EventHandler( this.Btn_Click);
			m_btn2.Click += new EventHandler( this.Btn_Click);
			m_btn3.Click += new EventHandler( this.Btn_Click);

			BackColor = Common.AppearanceChange==Common.ModelEnum.Aspire?Color.FromArgb(242, 242, 242): Color.FromArgb(194, 207, 218);
		}
		
		protected override void Dispose(bool disposing)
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogMessageBox));
			this.m_btn1 = new Button();
			this.m_btn2 = new Button();
			this.m_btn3 = new Button();
			this.SuspendLayout();
			// 
			// m_btn1
			// 
			this.m_btn1.AutoResizeWithText = true;
			this.m_btn1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.m_btn1.ButtonIcon = null;
			this.m_btn1.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(206)), ((System.Byte)(229)), ((System.Byte)(241)));
			this.m_btn1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.m_btn1.ForeColor = System.Drawing.Color.White;
			this.m_btn1.Location = new System.Drawing.Point(304, 148);
			this.m_btn1.Name = "m_btn1";
			this.m_btn1.Size = new System.Drawing.Size(105, 26);
			this.m_btn1.TabIndex = 1;
			this.m_btn1.Text = "m_btn1";
			this.m_btn1.TextRendering = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			this.m_btn1.UseVisualStyleBackColor = false;
			// 
			// m_btn2
			// 
			this.m_btn2.AutoResizeWithText = true;
			this.m_btn2.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.m_btn2.ButtonIcon = null;
			this.m_btn2.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(206)), ((System.Byte)(229)), ((System.Byte)(241)));
			this.m_btn2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.m_btn2.ForeColor = System.Drawing.Color.White;
			this.m_btn2.Location = new System.Drawing.Point(160, 148);
			this.m_btn2.Name = "m_btn2";
			this.m_btn2.Size = new System.Drawing.Size(105, 26);
			this.m_btn2.TabIndex = 2;
			this.m_btn2.Text = "m_btn2";
			this.m_btn2.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.m_btn2.UseVisualStyleBackColor = false;
			// 
			// m_btn3
			// 
			this.m_btn3.AutoResizeWithText = true;
			this.m_btn3.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(194)), ((System.Byte)(207)), ((System.Byte)(218)));
			this.m_btn3.ButtonIcon = null;
			this.m_btn3.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(206)), ((System.Byte)(229)), ((System.Byte)(241)));
			this.m_btn3.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Pixel);
			this.m_btn3.ForeColor = System.Drawing.Color.White;
			this.m_btn3.Location = new System.Drawing.Point(16, 148);
			this.m_btn3.Name = "m_btn3";
			this.m_btn3.Size = new System.Drawing.Size(105, 26);
			this.m_btn3.TabIndex = 3;
			this.m_btn3.Text = "m_btn3";
			this.m_btn3.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
			this.m_btn3.UseVisualStyleBackColor = false;
			// 
			// DialogMessageBox
			// 
			this.ClientSize = new System.Drawing.Size(434, 189);
			this.Controls.Add(this.m_btn3);
			this.Controls.Add(this.m_btn2);
			this.Controls.Add(this.m_btn1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(440, 215);
			this.MinimumSize = new System.Drawing.Size(440, 215);
			this.Name = "DialogMessageBox";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Empowering Technology";
			this.SizeChanged += new System.EventHandler(this.DialogMessageBox_SizeChanged);
			this.Load += new System.EventHandler(this.DialogMessageBox_Load);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Hides Form.ShowDialog with new, so a call made through a Form reference skips
		/// AdjustFunction and LocationButton. AdjustFunction must run first because it fills
		/// lstButton.
		/// </summary>
		new public DialogResult ShowDialog()
		{
			AdjustFunction();
			LocationButton();
			return base.ShowDialog();
		}
		/// <summary>
		/// A null owner, or one whose Handle is zero, falls back to the ownerless overload.
		/// </summary>
		new public DialogResult ShowDialog(IWin32Window owner)
		{
			Form owner1 = null;
			if ((owner != null) && (owner.Handle != IntPtr.Zero))
				owner1 = Form.FromHandle(owner.Handle) as Form;
			else
			{
				return ShowDialog();
			}
			AdjustFunction();
			LocationButton();
			return base.ShowDialog(owner);
		}
		/// <summary>
		/// Builds the resource key "{ID}_{culture}", e.g. "Cancel_zh_CHT". It returns ID itself
		/// when the lookup throws, returns null or returns an empty string, so a button always gets
		/// some text.
		/// </summary>
		static string getLocalizedText(string ID,string cultureParam) 
		{

			string localizedText = null;
			try
			{
				localizedText = DialogMessageBoxRes.ResourceManager.GetString(System.String.Format("{0}_{1}",ID,cultureParam));

			}
			catch( Exception )
			{
				localizedText = ID;
			}

			if (localizedText == null || (localizedText == String.Empty))
			{
				localizedText = ID;
			}

			return localizedText;
		}

		protected void AdjustFunction()
		{
			// Clearing first stops a repeated ShowDialog from adding the same buttons twice.
			lstButton.Clear();
			m_btn1.Visible = false;
			m_btn2.Visible = false;
			m_btn3.Visible = false;

			switch (m_buttons)
			{
				case MessageBoxButtons.OK:
					lstButton.Add(m_btn1);
					AcceptButton = m_btn1;
					m_btn1.Text = getLocalizedText(DialogResult.OK.ToString(),culture);
					m_btn1.DialogResult = DialogResult.OK;
					break;
				// m_btn2 (Cancel) is added first, so it sits rightmost, and OK sits to its left.
				// The same pattern holds for the other multi-button cases.
				case MessageBoxButtons.OKCancel:
					lstButton.Add(m_btn2);
					lstButton.Add(m_btn1);
					AcceptButton = m_btn1;
					CancelButton = m_btn2;
					m_btn1.DialogResult = DialogResult.OK;
					m_btn2.DialogResult = DialogResult.Cancel;

					m_btn1.Text = getLocalizedText(DialogResult.OK.ToString(),culture);
					m_btn2.Text = getLocalizedText(DialogResult.Cancel.ToString(),culture);
					break;
				case MessageBoxButtons.YesNo:
					lstButton.Add(m_btn2);
					lstButton.Add(m_btn1);
					AcceptButton = m_btn1;
					CancelButton = m_btn2;
					m_btn1.DialogResult = DialogResult.Yes;
					m_btn2.DialogResult = DialogResult.No;

					m_btn1.Text = getLocalizedText(DialogResult.Yes.ToString(),culture);
					m_btn2.Text = getLocalizedText(DialogResult.No.ToString(),culture);
					break;
				case MessageBoxButtons.YesNoCancel:
					lstButton.Add(m_btn3);
					lstButton.Add(m_btn2);
					lstButton.Add(m_btn1);
					AcceptButton = m_btn1;
					CancelButton = m_btn3;
					m_btn1.DialogResult = DialogResult.Yes;
					m_btn2.DialogResult = DialogResult.No;
					m_btn3.DialogResult = DialogResult.Cancel;

					m_btn1.Text = getLocalizedText(DialogResult.Yes.ToString(),culture);
					m_btn2.Text = getLocalizedText(DialogResult.No.ToString(),culture);
					m_btn3.Text = getLocalizedText(DialogResult.Cancel.ToString(),culture);
					break;
				// In this case the roles swap: m_btn1 is Cancel and m_btn2 is Retry, so
				// AcceptButton is m_btn2.
				case MessageBoxButtons.RetryCancel:
					lstButton.Add(m_btn2);
					lstButton.Add(m_btn1);
					AcceptButton = m_btn2;
					CancelButton = m_btn1;
					m_btn1.DialogResult = DialogResult.Cancel;
					m_btn2.DialogResult = DialogResult.Retry;

					m_btn1.Text = getLocalizedText(DialogResult.Cancel.ToString(),culture);
					m_btn2.Text = getLocalizedText(DialogResult.Retry.ToString(),culture);
					break;
				// Button texts here are the enum names themselves, taken without getLocalizedText.
				case MessageBoxButtons.AbortRetryIgnore:
					lstButton.Add(m_btn3);
					lstButton.Add(m_btn2);
					lstButton.Add(m_btn1);
					AcceptButton = m_btn2;
					CancelButton = m_btn1;
					m_btn1.Text = DialogResult.Ignore.ToString();
					m_btn1.DialogResult = DialogResult.Ignore;
					m_btn2.Text = DialogResult.Retry.ToString();
					m_btn2.DialogResult = DialogResult.Retry;
					m_btn3.Text = DialogResult.Abort.ToString();
					m_btn3.DialogResult = DialogResult.Abort;
					break;
			}
		}
		protected void LocationButton()
		{
			// Every button is hidden first, so only those in lstButton become visible again.
			m_btn1.Visible = false;
				m_btn2.Visible = false;
				m_btn3.Visible = false;
			// At the fixed size 440x215, pt starts at (425,175). A 105x26 button goes to
			// (320,149), and pt.X drops by 110 to 315, so the next button's right edge is at 315.
			// Widths are read per control because AutoResizeWithText may change them.
			Point pt = new Point(Size.Width - m_btnMargin.X, Size.Height - m_btnMargin.Y);
			for( int i = 0; i < lstButton.Count; ++i )
			{
				Control ctrl = lstButton[i] as Control;
				if( ctrl != null )
				{
					ctrl.Location = new Point( pt.X - ctrl.Width, pt.Y - ctrl.Height );
					pt.X -= ( ctrl.Width + m_nBtnDis );
					ctrl.Visible = true;
				}
			}
		}
		protected override void OnPaintBackground(PaintEventArgs pea)
		{
			base.OnPaintBackground (pea);

			// Initialize some variables for ease.
			Rectangle rectIconText = new Rectangle( m_posContentLeftTop.X, m_posContentLeftTop.Y, Size.Width - m_posContentLeftTop.X - m_posContentRightBottom.X, Size.Height - m_posContentLeftTop.Y - m_posContentRightBottom.Y  );
			// At 440x215 the area is 382x131. If the form is too small for the margins, it asks
			// for another paint and draws nothing now.
			if( rectIconText.Width < 0 || rectIconText.Height < 0 )
			{
				this.Invalidate();
				return ;
			}

			// Prepare the icon of message box.
			Bitmap bIcon = null;
			// Any other icon value, including None, leaves bIcon null, so no bitmap is drawn.
			switch( m_icon )
			{
				case MessageBoxIcon.Error:
					bIcon = Alririo.Empowering.Windows.Forms.DialogMessageBoxRes.IconE;
					break;
				case MessageBoxIcon.Information:
					bIcon = Alririo.Empowering.Windows.Forms.DialogMessageBoxRes.IconI;
					break;
				case MessageBoxIcon.Warning:
					bIcon = Alririo.Empowering.Windows.Forms.DialogMessageBoxRes.IconW;
					break;
				case MessageBoxIcon.Question:
					bIcon = Alririo.Empowering.Windows.Forms.DialogMessageBoxRes.IconQ;
					break;
			}

			// Paint icon if needed.
			if( bIcon != null )
			{
				// The icon is placed at the area's left edge and centred vertically.
				Rectangle rectIcon = new Rectangle( rectIconText.Left, rectIconText.Top + rectIconText.Height / 2 - bIcon.Height / 2, bIcon.Width, bIcon.Height );
				Drawing.DrawTexture( pea.Graphics, rectIcon, bIcon );

				// Inflate shrinks both sides by w/2+6 and Offset then moves the area right by the
				// same amount. The left edge therefore moves by w+12 while the right edge stays
				// put. For a 32-pixel icon, text starts 44 pixels further right.
				rectIconText.Inflate( 0 - rectIcon.Width / 2 - m_nIconTextDis / 2, 0 );
				rectIconText.Offset( rectIcon.Width / 2 + m_nIconTextDis / 2 , 0 );
			}

			// Paint system icon if needed.
			if( m_hIcon != null )
			{
				// When both a bitmap and m_hIcon are set, this icon is drawn to the right of the
				// bitmap, because the area was already narrowed.
				Rectangle rectIcon = new Rectangle( rectIconText.Left, rectIconText.Top + rectIconText.Height / 2 - m_hIcon.Height / 2, m_hIcon.Width, m_hIcon.Height );
				pea.Graphics.DrawIcon( m_hIcon, rectIcon );

				rectIconText.Inflate( 0 - rectIcon.Width / 2 - m_nIconTextDis / 2, 0 );
				rectIconText.Offset( rectIcon.Width / 2 + m_nIconTextDis / 2, 0 );
			}

			// Paint text if needed.
			if( m_strMessage.Length > 0 )
			{
				// The text is left-aligned and centred vertically, and it is cut at a word with an
				// ellipsis if it does not fit.
				StringFormat sf = StringFormat.GenericDefault;
				sf.FormatFlags = StringFormatFlags.NoClip;
				sf.Trimming = StringTrimming.EllipsisWord;
				sf.LineAlignment = StringAlignment.Center;
				sf.Alignment = StringAlignment.Near;
				// The hint is restored afterwards because the same Graphics is used for the rest
				// of the painting.
				TextRenderingHint hintOld = pea.Graphics.TextRenderingHint;
				pea.Graphics.TextRenderingHint	= m_renderHint;
				SolidBrush br = new SolidBrush(this.ForeColor);
				pea.Graphics.DrawString( this.m_strMessage, this.Font, br, rectIconText, sf );
				br.Dispose();
				pea.Graphics.TextRenderingHint	= hintOld;
			}
		}

		private void DialogMessageBox_Load(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Keeps the buttons anchored to the bottom-right corner after any size change.
		/// </summary>
		private void DialogMessageBox_SizeChanged(object sender, System.EventArgs e)
		{
			LocationButton();
		}
		/// <summary>
		/// Setting a DialogResult other than None on a modal form closes it. Owner is cleared
		/// before that.
		/// </summary>
		private void Btn_Click(object sender, EventArgs e)
		{
			Owner = null;
			Button btn = sender as Button;
			if ( btn != null )
				this.DialogResult = btn.DialogResult;
		}

		/// <summary>
		/// The close button also clears Owner before the base class handles closing.
		/// </summary>
		protected override void OnBtnClose(object sender, EventArgs e)
		{
			Owner = null;
			base.OnBtnClose (sender, e);
		}
	}
}
