/*
 * Prompts for the framework password before a pressed plug-in opens. The constructor finds the
 * plug-in through presenter.PressedIcon to name it and shows PasswordManager's hint. OK checks the
 * typed text and ends the dialog with OK on a match. On a mismatch, WrongPasswordDialog either
 * lets the user try again in this dialog or ends it with Cancel.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Alririo.Empowering.Framework.Host;
using Alririo.Empowering.Framework.PasswordSetting;
using Alririo.Empowering.Framework.Presenter;
using Alririo.Empowering.Shared.UI;

namespace Alririo.Empowering.Framework.AlphaBlendedLaunchBarView
{
	/// <summary>
	/// Asks for the framework password before the plug-in waiting in presenter.PressedIcon opens;
	/// closes with OK only for the right password.
	/// </summary>
	public class PasswardNeededDialog : DialogTemplate, INeedPasswordView
	{
		private IFrameworkPresenter presenter;
		private PasswordManager pwdManager = new PasswordManager();
		private System.Windows.Forms.TextBox txtPassword;

		public PasswardNeededDialog(IFrameworkPresenter p, PluginHost host)
		{
			this.presenter = p;
			// If no plug-in matches, pex is null and the message falls back to "This tool".
			PluginExt pex = host.FindPluginExt(p.PressedIcon);
			System.Windows.Forms.Label message = new System.Windows.Forms.Label();
			message.BackColor = Color.Transparent;
			message.Location = new Point(30, 50);
			message.Size = new Size(380, 36);
			message.Text = string.Format("{0} is protected. Enter the password:", pex != null ? pex.AppName : "This tool");
			this.txtPassword = new System.Windows.Forms.TextBox();
			this.txtPassword.Location = new Point(30, 90);
			this.txtPassword.Size = new Size(250, 22);
			this.txtPassword.PasswordChar = '*';
			System.Windows.Forms.Label hint = new System.Windows.Forms.Label();
			hint.BackColor = Color.Transparent;
			hint.Location = new Point(30, 120);
			hint.Size = new Size(380, 36);
			hint.Text = "Hint: " + pwdManager.Hint;
			this.Controls.Add(message);
			this.Controls.Add(this.txtPassword);
			this.Controls.Add(hint);
			this.Text = "Password";
			this.CaptionText = "Password";
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.LeftButtonLabel = "OK";
			this.RightButtonLabel = "Cancel";
			// Enter triggers the left button, so pressing Enter in the password box runs
			// btnOK_Click.
			this.AcceptButton = this.leftButton;
			this.leftButtonClickHandler += new EventHandler(this.btnOK_Click);
			this.rightButtonClickHandler += new EventHandler(this.btnCancel_Click);
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (pwdManager.CheckPassword(this.txtPassword.Text))
			{
				this.DialogResult = DialogResult.OK;
				return;
			}
			WrongPasswordDialog dialog = new WrongPasswordDialog("The password is wrong.");
			dialog.ShowDialog(this);
			// Retry keeps this dialog open with an empty, focused field. Any other answer from
			// WrongPasswordDialog cancels this dialog, so the caller sees Cancel rather than a
			// retry loop.
			if (dialog.DialogResult == DialogResult.Retry)
			{
				this.txtPassword.Text = "";
				this.txtPassword.Focus();
			}
			else
			{
				this.DialogResult = DialogResult.Cancel;
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
		}
	}
}
