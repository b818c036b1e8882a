/*
 * Lets the user create or change the framework password from a window whose left button is
 * labelled with the given title. If a password already exists, the constructor adds a field for
 * the current one, and that field must match before CreatePasswordDialog opens modally over this
 * window. Whichever way the window closes, it asks the presenter to drop the launch bar's topmost
 * state. The IPasswordView members report this form's own handle, size and location.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using Alririo.Empowering.Framework.Host;
using Alririo.Empowering.Framework.PasswordSetting;
using Alririo.Empowering.Framework.Presenter;
using Alririo.Empowering.Shared.UI;

namespace Alririo.Empowering.Framework.AlphaBlendedLaunchBarView
{
	/// <summary>
	/// The framework password's window: creates it, or changes it once the current one is given.
	/// CreatePasswordDialog closes it when the new password is saved.
	/// </summary>
	public class PasswordCenter : DialogTemplate, IPasswordView
	{
		/// <summary>
		/// The presenter is passed to CreatePasswordDialog and used again in OnClosed.
		/// </summary>
		protected IFrameworkPresenter presenter;
		protected System.Windows.Forms.Label message;
		private PasswordManager pwdManager = new PasswordManager();
		/// <summary>
		/// This field stays null when no password exists, and btnCreate_Click relies on that null
		/// to skip the current-password check.
		/// </summary>
		private System.Windows.Forms.TextBox txtCurrent;
		private ResourceManager stringManager = new ResourceManager("Alririo.Empowering.Framework.AlphaBlendedLaunchBarView.Resources.locales.strings", Assembly.GetExecutingAssembly());

		public PasswordCenter(IFrameworkPresenter p, string title, PluginHost host)
		{
			this.presenter = p;
			this.message = new System.Windows.Forms.Label();
			this.message.BackColor = Color.Transparent;
			this.message.Location = new Point(30, 50);
			this.message.Size = new Size(380, 50);
			this.message.Text = title;
			this.Controls.Add(this.message);
			if (pwdManager.PasswordExists())
			{
				this.message.Text = title + ": enter the current password first.";
				this.txtCurrent = new System.Windows.Forms.TextBox();
				this.txtCurrent.Location = new Point(30, 105);
				this.txtCurrent.Size = new Size(250, 22);
				this.txtCurrent.PasswordChar = '*';
				this.Controls.Add(this.txtCurrent);
			}
			this.Text = stringManager.GetString("PWDCENTERTITLE");
			this.CaptionText = this.Text;
			this.ShowIcon = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.AcceptButton = this.leftButton;
			this.LeftButtonLabel = title;
			this.RightButtonLabel = stringManager.GetString("CANCEL");
			this.leftButtonClickHandler += new EventHandler(this.btnCreate_Click);
			this.rightButtonClickHandler += new EventHandler(this.btnCancel_Click);
		}

		private void btnCreate_Click(object sender, EventArgs e)
		{
			// With no current-password field, the click goes straight to CreatePasswordDialog.
			if (this.txtCurrent != null && !pwdManager.CheckPassword(this.txtCurrent.Text))
			{
				WrongPasswordDialog wrong = new WrongPasswordDialog("The password is wrong.");
				wrong.ShowDialog(this);
				// The field is cleared whatever the answer. Anything but Retry closes this window,
				// while Retry leaves it open for another try.
				this.txtCurrent.Text = "";
				if (wrong.DialogResult != DialogResult.Retry)
				{
					this.Close();
				}
				return;
			}
			CreatePasswordDialog dialog = new CreatePasswordDialog(this.presenter);
			// The handler is attached before ShowDialog so it is in place when the dialog disposes
			// itself.
			dialog.Disposed += new EventHandler(this.dialog_Disposed);
			dialog.ShowDialog(this);
		}

		/// <summary>
		/// CreatePasswordDialog closes by disposing itself; under Mono the modal loop then leaves
		/// the other windows disabled, and a disabled window ignores Close.
		/// </summary>
		private void dialog_Disposed(object sender, EventArgs e)
		{
			foreach (Form form in Application.OpenForms)
			{
				form.Enabled = true;
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		protected override void OnClosed(EventArgs e)
		{
			// This runs on every close path, including Cancel and a refused retry.
			this.presenter.SetLaunchBarTopMost(false);
			base.OnClosed(e);
		}

		#region IPasswordView Members

		public IntPtr GetTransparentFormHandle()
		{
			// Reading Handle creates the window handle if the form doesn't have one yet.
			return this.Handle;
		}

		public Size GetTransparentFormSize()
		{
			return this.Size;
		}

		public Point GetTransparentFormLocation()
		{
			return this.Location;
		}

		#endregion
	}
}
