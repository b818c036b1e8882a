using System;

namespace Alririo.Empowering.eSettings.Interfaces.Security
{
    /// <summary>
    ///    Security Page GUI functions
    /// </summary>
    public interface ISecurityView : IView
    {
        bool SupervisorPasswdExist { set; get; }	//false: Create Password  -  true: Edit Password
        bool UserPasswordExist { set; get; }		//false: Create Password  -  true: Edit Password
        event EventHandler Disposed;

        
        string ShowCreatePasswordFlow();			//create password flow
        /// <summary>
        /// Returns an array, since a change needs more than one entry, unlike create and remove.
        /// </summary>
        string[] ShowChangePasswordFlow();			//edit password flow
        string ShowRemovePasswordFlow();			//remove password flow
        

        /// <summary>
        /// The return value tells the caller whether the user chose to retry.
        /// </summary>
        bool ShowRetryMessage(string messageString, string titleString);
        void ShowMessageBox(string messageString, string titleString);
        void ShowErrorMessage(string messageString, string titleString);

        /// <summary>
        /// The level tells the handler whether the supervisor or the user password button was
        /// clicked.
        /// </summary>
        event PasswordButtonHandler CreateChangeClicked;
        event PasswordButtonHandler RemoveClicked;
        event SessionChangeHandler OnSessionChanges;
    }
}
