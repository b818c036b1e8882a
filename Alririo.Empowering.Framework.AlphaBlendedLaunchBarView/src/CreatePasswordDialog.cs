/*
 * Collects a new password, its confirmation and a hint, and passes them to
 * PasswordManager.CreateNewPassword when the left (OK) button is pressed. The constructor builds
 * the controls from designer resources, then recolours them from Common.AppearanceChange and
 * relabels them from the locale string table. On success an information dialog is shown, this
 * dialog and the presenter's password centre close, and the presenter either opens the stage held
 * in PressedIcon or refreshes the widget state. On refusal a WrongPasswordDialog shows the reason;
 * Retry keeps this dialog open with cleared fields, and any other answer disposes it.
 */
namespace Alririo.Empowering.Framework.AlphaBlendedLaunchBarView
{
    using Alririo.Empowering.Framework.PasswordSetting;
    using Alririo.Empowering.Framework.Presenter;
    using Alririo.Empowering.Framework.Shared;
    using Alririo.Empowering.Shared.UI;
    using Alririo.Empowering.Windows.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Reflection;
    using System.Resources;
    using System.Windows.Forms;
    using Common = Alririo.Empowering.Framework.Shared.Common;
    using Label = System.Windows.Forms.Label;

    /// <summary>
    /// DialogTemplate supplies leftButton, rightButton and their click events, which
    /// InitializeComponent routes to btnOK_Click and btnCancel_Click.
    /// </summary>
    public class CreatePasswordDialog : DialogTemplate
    {
        private Container components;
        private static Color textColor = Color.Empty;
        private Label labelLengthTip;
        private Label LblConfirm;
        private Label LblHint;
        private Label LblNewPassword;
        private IFrameworkPresenter presenter;
        private PasswordManager pwdManager;
        /// <summary>
        /// Lookup keys are English phrases such as "OK" and "HINT", read from the strings resource
        /// embedded in this assembly.
        /// </summary>
        private ResourceManager stringManager = new ResourceManager("Alririo.Empowering.Framework.AlphaBlendedLaunchBarView.Resources.locales.strings", Assembly.GetExecutingAssembly());
        private Alririo.Empowering.Windows.Forms.TextBox txtConfirm;
        private Alririo.Empowering.Windows.Forms.TextBox txtHint;
        private Alririo.Empowering.Windows.Forms.TextBox txtNewPassword;

        public CreatePasswordDialog(IFrameworkPresenter p)
        {
            this.InitializeComponent();
            this.presenter = p;
            // Skin and language run after InitializeComponent so they override the designer's
            // colours and resource texts.
            this.ApplyColorSkin();
            this.ApplyLanguage();
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            // Keeps the launch bar topmost while this dialog is open.
            p.SetLaunchBarTopMost(true);
        }

        private void ApplyColorSkin()
        {
            // textColor is static, so the latest dialog's theme colour is shared by every
            // instance.
            textColor = Common.AppearanceChange == Common.ModelEnum.Black ? Color.Black : Color.FromArgb(3, 0x3e, 0x68);
            // The chained assignment gives all four labels and three text boxes one colour: black
            // in Black mode, and in any other mode the dark blue that InitializeComponent also
            // sets on the text boxes.
            this.LblNewPassword.ForeColor = this.LblConfirm.ForeColor = this.LblHint.ForeColor = this.labelLengthTip.ForeColor = this.txtNewPassword.ForeColor = this.txtConfirm.ForeColor = this.txtHint.ForeColor = textColor;
        }

        private void ApplyLanguage()
        {
            // LblNewPassword is not relabelled here and keeps the text the designer resources gave
            // it.
            this.Text = this.stringManager.GetString("Create a new password");
            this.LeftButtonLabel = this.stringManager.GetString("OK");
            this.RightButtonLabel = this.stringManager.GetString("CANCEL");
            this.LblConfirm.Text = this.stringManager.GetString("CONFIRM");
            this.LblHint.Text = this.stringManager.GetString("HINT");
            this.labelLengthTip.Text = this.stringManager.GetString("LENGTH");
            // These tab positions are set after InitializeComponent has applied the resource
            // values, so they replace any tab order the resources gave the two buttons.
            this.leftButton.TabIndex = 4;
            this.rightButton.TabIndex = 5;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each SetChildIndex call moves its control to index 0, in front of the others, so
        /// labelLengthTip, moved last, ends up frontmost. AcceptButton makes Enter act as OK.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(CreatePasswordDialog));
            this.LblNewPassword = new Label();
            this.LblConfirm = new Label();
            this.txtNewPassword = new Alririo.Empowering.Windows.Forms.TextBox();
            this.txtConfirm = new Alririo.Empowering.Windows.Forms.TextBox();
            this.labelLengthTip = new Label();
            this.LblHint = new Label();
            this.txtHint = new Alririo.Empowering.Windows.Forms.TextBox();
            base.SuspendLayout();
            this.leftButton.AccessibleDescription = null;
            this.leftButton.AccessibleName = null;
            manager.ApplyResources(this.leftButton, "leftButton");
            this.leftButton.BackColor = Color.FromArgb(0xc2, 0xcf, 0xda);
            this.leftButton.BackgroundImage = null;
            this.rightButton.AccessibleDescription = null;
            this.rightButton.AccessibleName = null;
            manager.ApplyResources(this.rightButton, "rightButton");
            this.rightButton.BackColor = Color.FromArgb(0xc2, 0xcf, 0xda);
            this.rightButton.BackgroundImage = null;
            this.LblNewPassword.AccessibleDescription = null;
            this.LblNewPassword.AccessibleName = null;
            manager.ApplyResources(this.LblNewPassword, "LblNewPassword");
            this.LblNewPassword.Name = "LblNewPassword";
            this.LblConfirm.AccessibleDescription = null;
            this.LblConfirm.AccessibleName = null;
            manager.ApplyResources(this.LblConfirm, "LblConfirm");
            this.LblConfirm.Name = "LblConfirm";
            this.txtNewPassword.AccessibleDescription = null;
            this.txtNewPassword.AccessibleName = null;
            manager.ApplyResources(this.txtNewPassword, "txtNewPassword");
            this.txtNewPassword.BackgroundImage = null;
            this.txtNewPassword.ForeColor = Color.FromArgb(3, 0x3e, 0x68);
            this.txtNewPassword.Name = "txtNewPassword";
            this.txtConfirm.AccessibleDescription = null;
            this.txtConfirm.AccessibleName = null;
            manager.ApplyResources(this.txtConfirm, "txtConfirm");
            this.txtConfirm.BackgroundImage = null;
            this.txtConfirm.ForeColor = Color.FromArgb(3, 0x3e, 0x68);
            this.txtConfirm.Name = "txtConfirm";
            this.labelLengthTip.AccessibleDescription = null;
            this.labelLengthTip.AccessibleName = null;
            manager.ApplyResources(this.labelLengthTip, "labelLengthTip");
            this.labelLengthTip.Name = "labelLengthTip";
            this.LblHint.AccessibleDescription = null;
            this.LblHint.AccessibleName = null;
            manager.ApplyResources(this.LblHint, "LblHint");
            this.LblHint.Name = "LblHint";
            this.txtHint.AccessibleDescription = null;
            this.txtHint.AccessibleName = null;
            manager.ApplyResources(this.txtHint, "txtHint");
            this.txtHint.BackgroundImage = null;
            this.txtHint.ForeColor = Color.FromArgb(3, 0x3e, 0x68);
            this.txtHint.Name = "txtHint";
            this.AcceptButton = this.leftButton;
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            manager.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.CaptionText = "Create a New Password";
            base.Controls.Add(this.labelLengthTip);
            base.Controls.Add(this.txtConfirm);
            base.Controls.Add(this.txtNewPassword);
            base.Controls.Add(this.LblNewPassword);
            base.Controls.Add(this.txtHint);
            base.Controls.Add(this.LblHint);
            base.Controls.Add(this.LblConfirm);
            this.LeftButtonVisible = true;
            base.Name = "CreatePasswordDialog";
            this.RightButtonVisible = true;
            base.leftButtonClickHandler += new EventHandler(this.btnOK_Click);
            base.rightButtonClickHandler += new EventHandler(this.btnCancel_Click);
            base.Controls.SetChildIndex(this.LblConfirm, 0);
            base.Controls.SetChildIndex(this.LblHint, 0);
            base.Controls.SetChildIndex(this.txtHint, 0);
            base.Controls.SetChildIndex(this.leftButton, 0);
            base.Controls.SetChildIndex(this.rightButton, 0);
            base.Controls.SetChildIndex(this.LblNewPassword, 0);
            base.Controls.SetChildIndex(this.txtNewPassword, 0);
            base.Controls.SetChildIndex(this.txtConfirm, 0);
            base.Controls.SetChildIndex(this.labelLengthTip, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Set before Dispose so the caller sees Cancel as the result.
            this.DialogResult = DialogResult.Cancel;
            this.Dispose();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // One PasswordManager is created lazily and reused across retries within this dialog.
            if (this.pwdManager == null)
            {
                this.pwdManager = new PasswordManager();
            }
            // The three texts are passed as typed, the hint included, so all validation rests with
            // PasswordManager.
            PasswordManager.PwdReturnResult result = this.pwdManager.CreateNewPassword(this.txtNewPassword.Text, this.txtConfirm.Text, this.txtHint.Text);
            if (result == PasswordManager.PwdReturnResult.RESULT_OK)
            {
                string captionTitle = "Create a new password";
                string msgText = "Password has been created.";
                // The caption and message here are fixed English strings and are not looked up in
                // stringManager.
                InformationDialog dialog = new InformationDialog(captionTitle, msgText, "");
                dialog.ShowDialog(this);
                // The dialog is disposed before the presenter is told, so it has already closed
                // when the next stage or widget update appears.
                base.Dispose();
                this.presenter.PasswordCenter.Close();
                // PressedIcon of -1 means no stage is waiting. A waiting stage opens only when
                // SaveConfig is false; otherwise the widget state is refreshed.
                if ((this.presenter.PressedIcon != -1) && !this.presenter.SaveConfig)
                {
                    this.presenter.ShowStage(this.presenter.PressedIcon);
                }
                else
                {
                    this.presenter.UpdateWidgetState();
                }
                // Both flags are reset on every success so a later password request starts with
                // nothing pending.
                this.presenter.PressedIcon = -1;
                this.presenter.SaveConfig = false;
            }
            else
            {
                // Results not listed below leave the message empty, and the refusal dialog still
                // appears.
                string text = "";
                switch (result)
                {
                    case PasswordManager.PwdReturnResult.RESULT_NOT_MATCH:
                        text = "The password doesn't match.";
                        break;

                    case PasswordManager.PwdReturnResult.RESULT_LENGTH_INVALID:
                        text = "The password is too long or too short.";
                        break;

                    case PasswordManager.PwdReturnResult.RESULT_CHARACTER_INVALID:
                        text = "Invalid character.";
                        break;
                }
                WrongPasswordDialog dialog2 = new WrongPasswordDialog(text);
                dialog2.ShowDialog(this);
                // Retry clears all three boxes, the hint included, and returns focus to the first.
                // Any other answer closes this dialog.
                if (dialog2.DialogResult == DialogResult.Retry)
                {
                    // The texts are cleared only after WrongPasswordDialog has closed, so the next
                    // attempt starts from empty fields.
                    this.txtNewPassword.Text = "";
                    this.txtConfirm.Text = "";
                    this.txtHint.Text = "";
                    this.txtNewPassword.Focus();
                }
                else
                {
                    base.Dispose();
                }
            }
        }
    }
}
