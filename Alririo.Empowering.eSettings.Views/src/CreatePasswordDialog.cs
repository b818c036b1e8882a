namespace Alririo.Empowering.eSettings.Views {
 using System;
 using System.Drawing;
 using System.ComponentModel;
 using System.Windows.Forms;

 using Alririo.Empowering.Windows.Forms;
 using Alririo.Empowering.Shared.UI;

 /// <summary>
 /// Asks for the new BIOS password (SecurityView.ShowCreatePasswordFlow).
 /// </summary>
 [ToolboxItem(true)]
 public class CreatePasswordDialog : Alririo.Empowering.Shared.UI.DialogTemplate
 {
	private System.Windows.Forms.Label passwordLabel;
	private Alririo.Empowering.Windows.Forms.TextBox passwordInput;
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;

	public CreatePasswordDialog()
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
        this.passwordLabel = new System.Windows.Forms.Label();
        this.passwordInput = new Alririo.Empowering.Windows.Forms.TextBox();
        this.SuspendLayout();
        // 
        // leftButton
        // 
        this.leftButton.Location = new System.Drawing.Point(136, 96);
        this.leftButton.Name = "leftButton";
        // 
        // rightButton
        // 
        this.rightButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.rightButton.Location = new System.Drawing.Point(224, 96);
        this.rightButton.Name = "rightButton";
        // 
        // passwordLabel
        // 
        this.passwordLabel.BackColor = System.Drawing.Color.Transparent;
        this.passwordLabel.Location = new System.Drawing.Point(16, 48);
        this.passwordLabel.Name = "passwordLabel";
        this.passwordLabel.Size = new System.Drawing.Size(120, 20);
        this.passwordLabel.TabIndex = 0;
        this.passwordLabel.Text = "Password:";
        // 
        // passwordInput
        // 
        this.passwordInput.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
        this.passwordInput.Location = new System.Drawing.Point(144, 48);
        this.passwordInput.Name = "passwordInput";
        this.passwordInput.PasswordChar = '*';
        this.passwordInput.Size = new System.Drawing.Size(160, 20);
        this.passwordInput.TabIndex = 1;
        // 
        // CreatePasswordDialog
        // 
        this.AcceptButton = this.leftButton;
        this.CancelButton = this.rightButton;
        this.ClientSize = new System.Drawing.Size(320, 136);
        this.Controls.Add(this.passwordInput);
        this.Controls.Add(this.passwordLabel);
        this.LeftButtonLabel = "OK";
        this.LeftButtonVisible = true;
        this.Name = "CreatePasswordDialog";
        this.RightButtonLabel = "Cancel";
        this.RightButtonVisible = true;
        this.ShowInTaskbar = false;
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = "Create Password";
        this.rightButtonClickHandler += new System.EventHandler(this.btnCancel_Click);
        this.leftButtonClickHandler += new System.EventHandler(this.btnOK_Click);
        this.ResumeLayout(false);

	}
	#endregion


	#region Event Handlers

	private void btnCancel_Click(System.Object sender, System.EventArgs e)
	{
	 this.Close();
	}

	/// <summary>
	/// OK is returned even for empty fields: the presenter decides what an empty password means.
	/// </summary>
	private void btnOK_Click(System.Object sender, System.EventArgs e)
	{
	 this.DialogResult = DialogResult.OK;
	 this.Close();
	}

	#endregion

	 #region Properties
	 /// <summary>
	 /// The text as typed; read it only after ShowDialog returned OK.
	 /// </summary>
	 public string Password
	 {
	  get{return passwordInput.Text;}
	 }
	 #endregion
 }
}
