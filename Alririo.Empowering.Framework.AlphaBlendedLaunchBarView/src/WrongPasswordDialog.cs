using System;
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.Shared.UI;

namespace Alririo.Empowering.Framework.AlphaBlendedLaunchBarView
{
	/// <summary>
	/// Tells why a password was refused; Retry lets the user type it again.
	/// </summary>
	public class WrongPasswordDialog : DialogTemplate
	{
		public WrongPasswordDialog(string text)
		{
			System.Windows.Forms.Label message = new System.Windows.Forms.Label();
			message.BackColor = Color.Transparent;
			message.Location = new Point(30, 50);
			message.Size = new Size(380, 110);
			message.Text = text;
			this.Controls.Add(message);
			this.Text = "Password";
			this.CaptionText = "Password";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.LeftButtonLabel = "Retry";
			this.RightButtonLabel = "Cancel";
			this.AcceptButton = this.leftButton;
			this.CancelButton = this.rightButton;
			this.leftButtonClickHandler += new EventHandler(this.btnRetry_Click);
			this.rightButtonClickHandler += new EventHandler(this.btnCancel_Click);
		}

		private void btnRetry_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Retry;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
