/*
 * Connects a security page view to the computer's BIOS password operations for supervisor and user
 * levels. The constructor subscribes to the view's create/change, remove and session-change
 * events, then copies the BIOS password-existence flags into the view. The create/change handler
 * checks whether a password exists at that level and runs the matching flow, checking length and
 * characters before writing to the BIOS. The remove handler checks the current password before
 * removing it. When input is rejected, the view can offer a retry, which calls the same handler
 * again; most paths end by reading the BIOS flags again.
 */
using Alririo.Empowering.eSettings.Interfaces.Security;
using Alririo.Empowering.eSettings.Interfaces.Computer;
using Alririo.Empowering.Windows.Forms;

namespace Alririo.Empowering.eSettings.Presenters
{
	/// <summary>
	/// Controls the flow of the Security Page.
	/// </summary>
	public class SecurityPresenter : ISecurityPresenter
	{
        /// <summary>
        /// Inclusive length bounds for new passwords, shared by every instance: an empty string
        /// fails the minimum, and a nine-character string such as "123456789" fails the maximum.
        /// </summary>
        private static int passwdMinLength = 1;
        private static int passwdMaxLength = 8;
            
		private ISecurityView securityView;
		private Alririo.Empowering.eSettings.Model.Interfaces.Computer.IComputer computer;

		/// <summary>
		/// Creates the Presenter for the Security page.
		/// </summary>
		/// <param name="view">SecurityView (Page) passed in from the Main form.</param>
		/// <param name="computer">IComputer passed in from the Main Form.</param>
		public SecurityPresenter(ISecurityView view, Alririo.Empowering.eSettings.Model.Interfaces.Computer.IComputer computer)
		{
			this.computer = computer;
			
			this.securityView = view;
			securityView.CreateChangeClicked +=new PasswordButtonHandler(OnCreateChangeClicked);
			securityView.RemoveClicked +=new PasswordButtonHandler(OnRemoveClicked);
			securityView.OnSessionChanges +=new SessionChangeHandler(OnSessionChanges);

			

			// Makes the view's buttons match the BIOS before any event fires.
			updatePasswordButtons();
            // Dialog strings are looked up in the culture of the thread that builds the presenter;
            // the property is static, so it applies to every instance.
            SecurityPresenterResources.Culture = System.Threading.Thread.CurrentThread.CurrentCulture;
		}

		/// <summary>
		/// Helper function to update the Passwords buttons.
		/// </summary>
		private void updatePasswordButtons()
		{
			// The user-level flag is read from the BIOS only when a supervisor password exists;
			// otherwise it is forced to false.
			securityView.SupervisorPasswdExist = computer.Bios.PasswordExist((int)UserLevel.Supervisor);
			if (securityView.SupervisorPasswdExist)
				securityView.UserPasswordExist = computer.Bios.PasswordExist((int)UserLevel.User);
			else
				securityView.UserPasswordExist = false;
		}

		/// <summary>
		/// Event handler. Raised for the Create/Change button on the view.
		/// Calls <see cref="Alririo.Empowering.eSettings.Interfaces.Security.ISecurityView" />.ShowChangePasswordFlow or <see cref="Alririo.Empowering.eSettings.Interfaces.Security.ISecurityView" />.ShowCreatePasswordFlow
		/// depending on if the password exists or not.
		/// </summary>
		/// <seealso cref="Alririo.Empowering.eSettings.Interfaces.Security.ISecurityView" />
		/// <seealso cref="Alririo.Empowering.eSettings.Interfaces.Security.ISecurityView" />
		private void OnCreateChangeClicked(object sender, UserLevel level)
		{
			if(computer.Bios.PasswordExist((int)level))
			{
				// Index 0 holds the current password and index 1 the new one; null means the flow
				// was cancelled.
				string [] passwords = securityView.ShowChangePasswordFlow();
				
				// Returning here skips the final updatePasswordButtons call.
				if(passwords == null)
					return;

				// An empty current password counts as wrong without asking the BIOS.
				if(passwords[0].Length == 0)
				{
					// A retry calls this handler again recursively, so once the inner call
					// returns, the outer call still runs its own final refresh.
					if(securityView.ShowRetryMessage(SecurityPresenterResources.WrongPasswd, SecurityPresenterResources.ChangePasswd))
						this.OnCreateChangeClicked(sender, level);
				}
				else
				{
					if(computer.Bios.PasswordCheck((int)level, passwords[0]))
					{
                        // Uses the same length-then-character checks as the create path.
                        if (passwords[1].Length < passwdMinLength || passwords[1].Length > passwdMaxLength)
                        {
                            if (securityView.ShowRetryMessage(SecurityPresenterResources.PasswordLengthError, SecurityPresenterResources.ChangePasswd))
                                this.OnCreateChangeClicked(sender, level);
                        }
                        else if (!isPasswordStringValid(passwords[1]))
                        {
                            if(securityView.ShowRetryMessage(SecurityPresenterResources.PasswordInvalidChar, SecurityPresenterResources.ChangePasswd))
                                this.OnCreateChangeClicked(sender, level);
                        }
                        else
                        {
                            // The view flags are not set here; the refresh at the end of the
                            // handler picks up the new state.
                            if (computer.Bios.PasswordSet((int)level, passwords[1]))
                                securityView.ShowMessageBox(SecurityPresenterResources.PasswdChanged, SecurityPresenterResources.ChangePasswd);
                            else
                                securityView.ShowErrorMessage(SecurityPresenterResources.CannotSetPasswd, SecurityPresenterResources.ChangePasswd);
                        }
					}
					else
					{
						if(securityView.ShowRetryMessage(SecurityPresenterResources.PasswdNotMatch, SecurityPresenterResources.WrongPasswd))
							this.OnCreateChangeClicked(sender, level);
					}
				}				
			}
			else	//create
			{
				// Null means cancelled; unlike the change path, this falls through to the final
				// refresh.
				string passwd = securityView.ShowCreatePasswordFlow();
				if(passwd != null)
				{
					
                    if (passwd.Length < passwdMinLength || passwd.Length > passwdMaxLength)
                    {
                        if (securityView.ShowRetryMessage(SecurityPresenterResources.PasswordLengthError, SecurityPresenterResources.CreatePasswd))
                            this.OnCreateChangeClicked(sender, level);
                    }
                    else if (!isPasswordStringValid(passwd))
                    {
                        if (securityView.ShowRetryMessage(SecurityPresenterResources.PasswordInvalidChar, SecurityPresenterResources.CreatePasswd))
                            this.OnCreateChangeClicked(sender, level);
                    }
                    else
                    {
                        if (computer.Bios.PasswordSet((int)level, passwd))
                        {
                            securityView.ShowMessageBox(SecurityPresenterResources.PasswdCreated, SecurityPresenterResources.CreatePasswd);
                            // This sets the flag at once, but the refresh at the end overwrites
                            // it: a user password created without a supervisor password ends with
                            // UserPasswordExist false.
                            if (level == UserLevel.Supervisor)
                                securityView.SupervisorPasswdExist = true;
                            else if (level == UserLevel.User)
                                securityView.UserPasswordExist = true;
                        }
                        else
                            securityView.ShowErrorMessage(SecurityPresenterResources.CannotSetPasswd, SecurityPresenterResources.CreatePasswd);
                    }
				}
			}

			updatePasswordButtons();
		}

        /// <summary>
        /// Validate whether the password string is valid.
        /// </summary>
        /// <param name="text">The input text.</param>
        /// <returns>Returns <i>valid</i> if input string contain valid chars.</returns>
        private bool isPasswordStringValid(string text)
        {
            // The character class allows ASCII letters, digits and the symbols - = [ ] . , ; / and
            // backslash.
            System.Text.RegularExpressions.Regex regex = new System.Text.RegularExpressions.Regex(@"[0-9a-zA-Z\-=\[\].,;/\\]+");
            //match str
            if (text != null)
            {
                System.Text.RegularExpressions.Match matchStr = regex.Match(text);
                // Match returns the first run of allowed characters, so equal lengths mean the
                // whole text is allowed: "a-b" gives true, and "ab#c" matches "ab" (2 ≠ 4) and
                // gives false. For an empty string the match is empty and the lengths are equal,
                // and null skips the test, so both return true.
                if ((matchStr.ToString().Length != text.Length))
                {
                    return false;
                }
            }
            return true;
        }
		
		/// <summary>
		/// Event handler. Raised for the Remove button from the Security Page view.
		/// Calls <see cref="Alririo.Empowering.eSettings.Interfaces.Security.ISecurityView" />.ShowRemovePasswordFlow
		/// and remove the password if the current password is correct.
		/// </summary>
		/// <seealso cref="Alririo.Empowering.eSettings.Interfaces.Security.ISecurityView" />
		private void OnRemoveClicked(object sender, UserLevel level)
		{
			// Null means cancelled and an empty string means nothing was typed; the branches below
			// treat these two differently.
			string passwd = securityView.ShowRemovePasswordFlow();
			
			if(passwd != null && passwd.Length > 0)
			{
				// The current password must be verified before PasswordRemove is attempted.
				if(computer.Bios.PasswordCheck((int)level, passwd))
				{
					if(computer.Bios.PasswordRemove((int)level))
					{
						securityView.ShowMessageBox(SecurityPresenterResources.PasswdRemoved, SecurityPresenterResources.RemovePasswd);
						if(level == UserLevel.Supervisor)
						{
							// Removing the supervisor password also clears the user flag, matching
							// the rule in updatePasswordButtons.
							securityView.SupervisorPasswdExist = false;
							securityView.UserPasswordExist = false;
						}
						else if(level == UserLevel.User)
						{
							securityView.UserPasswordExist = false;
						}
					}
					else
						securityView.ShowErrorMessage(SecurityPresenterResources.CannotRemovePasswd, SecurityPresenterResources.RemovePasswd);
				}
				else				
				{
					if(securityView.ShowRetryMessage(SecurityPresenterResources.PasswdNotMatch, SecurityPresenterResources.WrongPasswd))
						this.OnRemoveClicked(sender, level);
				}
			}
			else if (passwd == "")
			{
				// Only empty input is offered a retry here; a cancelled flow (null) goes straight
				// to the refresh.
				if (securityView.ShowRetryMessage(SecurityPresenterResources.WrongPasswd, SecurityPresenterResources.WrongPasswd))
					this.OnRemoveClicked(sender, level);
			}

			updatePasswordButtons();
		}

		/// <summary>
		/// A session change only reads the password flags from the BIOS again, because the BIOS
		/// state may have changed outside this page.
		/// </summary>
		private void OnSessionChanges()
		{
			updatePasswordButtons();
		}
	}
}
