/*
 * Modal form with two masked text boxes for the current and new password, built on
 * DialogTemplate's left and right buttons. OK sets DialogResult.OK and closes, while Cancel only
 * closes, which leaves the caller with Cancel. The caller shows it, checks the result, then reads
 * OldPassword and NewPassword.
 */
namespace Alririo.Empowering.eSettings.Views {
 using System;
 using System.Drawing;
 using System.ComponentModel;
 using System.Windows.Forms;

 using Alririo.Empowering.Windows.Forms;
 using Alririo.Empowering.Shared.UI;

 /// <summary>
 /// Asks for the current and the new BIOS password (SecurityView.ShowChangePasswordFlow).
 /// </summary>
 [ToolboxItem(true)]
 public class ChangePasswordDialog : Alririo.Empowering.Shared.UI.DialogTemplate
 {
	private System.Windows.Forms.Label oldPasswordLabel;
	private Alririo.Empowering.Windows.Forms.TextBox oldPasswordInput;
	private System.Windows.Forms.Label newPasswordLabel;
	private Alririo.Empowering.Windows.Forms.TextBox newPasswordInput;
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;

	public ChangePasswordDialog()
	{
	 //
	 // Required for Windows Form Designer support
	 //
	 InitializeComponent();
	}

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
	 // With disposing false, managed components are left alone, while base.Dispose runs in both
	 // cases.
	 if( disposing )
	 {
	  if(components != null)
	   components.Dispose();
	 }
	 base.Dispose( disposing );
	}

	#region Component Designer generated code
	/// <summary>
	/// Required method for Designer support - do not modify
	/// the contents of this method with the code editor.
	/// </summary>
	private void InitializeComponent()
	{
        this.oldPasswordLabel = new System.Windows.Forms.Label();
        this.oldPasswordInput = new Alririo.Empowering.Windows.Forms.TextBox();
        this.newPasswordLabel = new System.Windows.Forms.Label();
        this.newPasswordInput = new Alririo.Empowering.Windows.Forms.TextBox();
        this.SuspendLayout();
        // 
        // leftButton
        // 
        this.leftButton.Location = new System.Drawing.Point(136, 128);
        this.leftButton.Name = "leftButton";
        // 
        // rightButton
        // 
        this.rightButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.rightButton.Location = new System.Drawing.Point(224, 128);
        this.rightButton.Name = "rightButton";
        // 
        // oldPasswordLabel
        // 
        this.oldPasswordLabel.BackColor = System.Drawing.Color.Transparent;
        this.oldPasswordLabel.Location = new System.Drawing.Point(16, 48);
        this.oldPasswordLabel.Name = "oldPasswordLabel";
        this.oldPasswordLabel.Size = new System.Drawing.Size(120, 20);
        this.oldPasswordLabel.TabIndex = 0;
        this.oldPasswordLabel.Text = "Current password:";
        // 
        // oldPasswordInput
        // 
        this.oldPasswordInput.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
        this.oldPasswordInput.Location = new System.Drawing.Point(144, 48);
        this.oldPasswordInput.Name = "oldPasswordInput";
        this.oldPasswordInput.PasswordChar = '*';
        this.oldPasswordInput.Size = new System.Drawing.Size(160, 20);
        this.oldPasswordInput.TabIndex = 1;
        // 
        // newPasswordLabel
        // 
        this.newPasswordLabel.BackColor = System.Drawing.Color.Transparent;
        this.newPasswordLabel.Location = new System.Drawing.Point(16, 80);
        this.newPasswordLabel.Name = "newPasswordLabel";
        this.newPasswordLabel.Size = new System.Drawing.Size(120, 20);
        this.newPasswordLabel.TabIndex = 2;
        this.newPasswordLabel.Text = "New password:";
        // 
        // newPasswordInput
        // 
        this.newPasswordInput.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
        this.newPasswordInput.Location = new System.Drawing.Point(144, 80);
        this.newPasswordInput.Name = "newPasswordInput";
        this.newPasswordInput.PasswordChar = '*';
        this.newPasswordInput.Size = new System.Drawing.Size(160, 20);
        this.newPasswordInput.TabIndex = 3;
        // 
        // ChangePasswordDialog
        // 
        this.AcceptButton = this.leftButton;
        this.CancelButton = this.rightButton;
        this.ClientSize = new System.Drawing.Size(320, 168);
        this.Controls.Add(this.oldPasswordInput);
        this.Controls.Add(this.oldPasswordLabel);
        this.Controls.Add(this.newPasswordInput);
        this.Controls.Add(this.newPasswordLabel);
        this.LeftButtonLabel = "OK";
        this.LeftButtonVisible = true;
        this.Name = "ChangePasswordDialog";
        this.RightButtonLabel = "Cancel";
        this.RightButtonVisible = true;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Change Password";
        this.rightButtonClickHandler += new System.EventHandler(this.btnCancel_Click);
        this.leftButtonClickHandler += new System.EventHandler(this.btnOK_Click);
        this.ResumeLayout(false);

	}
	#endregion


	#region Event Handlers

	private void btnCancel_Click(System.Object sender, System.EventArgs e)
	{
	 // No result is set here, and a modal form closed this way reports DialogResult.Cancel to
	 // ShowDialog.
	 this.Close();
	}

	/// <summary>
	/// OK is returned even for empty fields: the presenter decides what an empty password means.
	/// </summary>
	private void btnOK_Click(System.Object sender, System.EventArgs e)
	{
	 // The result must be set before Close so that ShowDialog returns OK rather than Cancel.
	 this.DialogResult = DialogResult.OK;
	 this.Close();
	}

	#endregion

	 #region Properties
	 /// <summary>
	 /// The text as typed; read it only after ShowDialog returned OK.
	 /// </summary>
	 public string OldPassword
	 {
	  get{return oldPasswordInput.Text;}
	 }
	 /// <summary>
	 /// The text as typed; read it only after ShowDialog returned OK.
	 /// </summary>
	 public string NewPassword
	 {
	  get{return newPasswordInput.Text;}
	 }
	 #endregion
 }
}
