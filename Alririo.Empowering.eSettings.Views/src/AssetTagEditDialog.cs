/*
 * Prompts for a single asset tag string on top of the shared dialog template, loading layout and
 * text from resources keyed by control name. The left button is also the Accept button and runs
 * the OK check, while the right button is also the Cancel button and just closes the dialog. The
 * caller reads AssetTag after checking DialogResult for OK.
 */
namespace Alririo.Empowering.eSettings.Views {
 using System;
 using System.Drawing;
 using System.ComponentModel;
 using System.Windows.Forms;
 
 using Alririo.Empowering.Windows.Forms;
 using Alririo.Empowering.Shared.UI;

 [ToolboxItem(true)]
 public class AssetTagEditDialog : Alririo.Empowering.Shared.UI.DialogTemplate
 {

	private System.Windows.Forms.Label assetTagNotice;
	private System.Windows.Forms.Label assetTag;
	private Alririo.Empowering.Windows.Forms.TextBox assetTagInput;
	private System.Windows.Forms.Label label1;
	/// <summary>
	/// Required designer variable.
	/// </summary>
	private System.ComponentModel.Container components = null;

	public AssetTagEditDialog()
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
    System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AssetTagEditDialog));
        this.assetTag = new System.Windows.Forms.Label();
        this.assetTagNotice = new System.Windows.Forms.Label();
        this.assetTagInput = new Alririo.Empowering.Windows.Forms.TextBox();
        this.label1 = new System.Windows.Forms.Label();
        this.SuspendLayout();
        // 
        // leftButton
        // 
        this.leftButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(237)))), ((int)(((byte)(242)))));
        this.leftButton.Location = ((System.Drawing.Point)(resources.GetObject("leftButton.Location")));
        this.leftButton.Name = "leftButton";
        this.leftButton.Text = resources.GetString("leftButton.Text");
        // 
        // rightButton
        // 
        this.rightButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(232)))), ((int)(((byte)(237)))), ((int)(((byte)(242)))));
        this.rightButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
        this.rightButton.Location = ((System.Drawing.Point)(resources.GetObject("rightButton.Location")));
        this.rightButton.Name = "rightButton";
        this.rightButton.Text = resources.GetString("rightButton.Text");
        // 
        // m_btnClose
        // 
        this.m_btnClose.Location = ((System.Drawing.Point)(resources.GetObject("m_btnClose.Location")));
        this.m_btnClose.Name = "m_btnClose";
        // 
        // m_btnHelp
        // 
        this.m_btnHelp.Name = "m_btnHelp";
        // 
        // m_btnMin
        // 
        this.m_btnMin.Name = "m_btnMin";
        // 
        // assetTag
        // 
        this.assetTag.AccessibleDescription = resources.GetString("assetTag.AccessibleDescription");
        this.assetTag.AccessibleName = resources.GetString("assetTag.AccessibleName");
        this.assetTag.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("assetTag.Anchor")));
        this.assetTag.AutoSize = ((bool)(resources.GetObject("assetTag.AutoSize")));
        this.assetTag.BackColor = System.Drawing.Color.Transparent;
        this.assetTag.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("assetTag.Dock")));
        this.assetTag.Enabled = ((bool)(resources.GetObject("assetTag.Enabled")));
        this.assetTag.Font = ((System.Drawing.Font)(resources.GetObject("assetTag.Font")));
        this.assetTag.Image = ((System.Drawing.Image)(resources.GetObject("assetTag.Image")));
        this.assetTag.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("assetTag.ImageAlign")));
        this.assetTag.ImageIndex = ((int)(resources.GetObject("assetTag.ImageIndex")));
        this.assetTag.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("assetTag.ImeMode")));
        this.assetTag.Location = ((System.Drawing.Point)(resources.GetObject("assetTag.Location")));
        this.assetTag.Name = "assetTag";
        this.assetTag.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("assetTag.RightToLeft")));
        this.assetTag.Size = ((System.Drawing.Size)(resources.GetObject("assetTag.Size")));
        this.assetTag.TabIndex = ((int)(resources.GetObject("assetTag.TabIndex")));
        this.assetTag.Text = resources.GetString("assetTag.Text");
        this.assetTag.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("assetTag.TextAlign")));
        this.assetTag.Visible = ((bool)(resources.GetObject("assetTag.Visible")));
        // 
        // assetTagNotice
        // 
        this.assetTagNotice.AccessibleDescription = resources.GetString("assetTagNotice.AccessibleDescription");
        this.assetTagNotice.AccessibleName = resources.GetString("assetTagNotice.AccessibleName");
        this.assetTagNotice.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("assetTagNotice.Anchor")));
        this.assetTagNotice.AutoSize = ((bool)(resources.GetObject("assetTagNotice.AutoSize")));
        this.assetTagNotice.BackColor = System.Drawing.Color.Transparent;
        this.assetTagNotice.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("assetTagNotice.Dock")));
        this.assetTagNotice.Enabled = ((bool)(resources.GetObject("assetTagNotice.Enabled")));
        this.assetTagNotice.Font = ((System.Drawing.Font)(resources.GetObject("assetTagNotice.Font")));
        this.assetTagNotice.Image = ((System.Drawing.Image)(resources.GetObject("assetTagNotice.Image")));
        this.assetTagNotice.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("assetTagNotice.ImageAlign")));
        this.assetTagNotice.ImageIndex = ((int)(resources.GetObject("assetTagNotice.ImageIndex")));
        this.assetTagNotice.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("assetTagNotice.ImeMode")));
        this.assetTagNotice.Location = ((System.Drawing.Point)(resources.GetObject("assetTagNotice.Location")));
        this.assetTagNotice.Name = "assetTagNotice";
        this.assetTagNotice.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("assetTagNotice.RightToLeft")));
        this.assetTagNotice.Size = ((System.Drawing.Size)(resources.GetObject("assetTagNotice.Size")));
        this.assetTagNotice.TabIndex = ((int)(resources.GetObject("assetTagNotice.TabIndex")));
        this.assetTagNotice.Text = resources.GetString("assetTagNotice.Text");
        this.assetTagNotice.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("assetTagNotice.TextAlign")));
        this.assetTagNotice.Visible = ((bool)(resources.GetObject("assetTagNotice.Visible")));
        // 
        // assetTagInput
        // 
        this.assetTagInput.AccessibleDescription = resources.GetString("assetTagInput.AccessibleDescription");
        this.assetTagInput.AccessibleName = resources.GetString("assetTagInput.AccessibleName");
        this.assetTagInput.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("assetTagInput.Anchor")));
        this.assetTagInput.AutoSize = ((bool)(resources.GetObject("assetTagInput.AutoSize")));
        this.assetTagInput.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("assetTagInput.BackgroundImage")));
        this.assetTagInput.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("assetTagInput.Dock")));
        this.assetTagInput.Enabled = ((bool)(resources.GetObject("assetTagInput.Enabled")));
        this.assetTagInput.Font = ((System.Drawing.Font)(resources.GetObject("assetTagInput.Font")));
        this.assetTagInput.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
        this.assetTagInput.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("assetTagInput.ImeMode")));
        this.assetTagInput.Location = ((System.Drawing.Point)(resources.GetObject("assetTagInput.Location")));
        this.assetTagInput.MaxLength = ((int)(resources.GetObject("assetTagInput.MaxLength")));
        this.assetTagInput.Multiline = ((bool)(resources.GetObject("assetTagInput.Multiline")));
        this.assetTagInput.Name = "assetTagInput";
        this.assetTagInput.PasswordChar = ((char)(resources.GetObject("assetTagInput.PasswordChar")));
        this.assetTagInput.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("assetTagInput.RightToLeft")));
        this.assetTagInput.ScrollBars = ((System.Windows.Forms.ScrollBars)(resources.GetObject("assetTagInput.ScrollBars")));
        this.assetTagInput.Size = ((System.Drawing.Size)(resources.GetObject("assetTagInput.Size")));
        this.assetTagInput.TabIndex = ((int)(resources.GetObject("assetTagInput.TabIndex")));
        this.assetTagInput.Text = resources.GetString("assetTagInput.Text");
        this.assetTagInput.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("assetTagInput.TextAlign")));
        this.assetTagInput.Visible = ((bool)(resources.GetObject("assetTagInput.Visible")));
        this.assetTagInput.WordWrap = ((bool)(resources.GetObject("assetTagInput.WordWrap")));
        // 
        // label1
        // 
        this.label1.AccessibleDescription = resources.GetString("label1.AccessibleDescription");
        this.label1.AccessibleName = resources.GetString("label1.AccessibleName");
        this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label1.Anchor")));
        this.label1.AutoSize = ((bool)(resources.GetObject("label1.AutoSize")));
        this.label1.BackColor = System.Drawing.Color.Transparent;
        this.label1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label1.Dock")));
        this.label1.Enabled = ((bool)(resources.GetObject("label1.Enabled")));
        this.label1.Font = ((System.Drawing.Font)(resources.GetObject("label1.Font")));
        this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
        this.label1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.ImageAlign")));
        this.label1.ImageIndex = ((int)(resources.GetObject("label1.ImageIndex")));
        this.label1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label1.ImeMode")));
        this.label1.Location = ((System.Drawing.Point)(resources.GetObject("label1.Location")));
        this.label1.Name = "label1";
        this.label1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label1.RightToLeft")));
        this.label1.Size = ((System.Drawing.Size)(resources.GetObject("label1.Size")));
        this.label1.TabIndex = ((int)(resources.GetObject("label1.TabIndex")));
        this.label1.Text = resources.GetString("label1.Text");
        this.label1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label1.TextAlign")));
        this.label1.Visible = ((bool)(resources.GetObject("label1.Visible")));
        // 
        // AssetTagEditDialog
        // 
        this.AcceptButton = this.leftButton;
        this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
        this.AccessibleName = resources.GetString("$this.AccessibleName");
        this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
        this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
        this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
        this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
        this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
        this.CancelButton = this.rightButton;
        this.CaptionIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.CaptionIcon")));
        this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
        this.Controls.Add(this.label1);
        this.Controls.Add(this.assetTagInput);
        this.Controls.Add(this.assetTagNotice);
        this.Controls.Add(this.assetTag);
        this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
        this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
        this.LeftButtonLabel = resources.GetString("$this.LeftButtonLabel");
        this.LeftButtonVisible = true;
        this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
        this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
        this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
        this.Name = "AssetTagEditDialog";
        this.RightButtonLabel = resources.GetString("$this.RightButtonLabel");
        this.RightButtonVisible = true;
        this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
        this.ShowInTaskbar = false;
        this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
        this.Text = resources.GetString("$this.Text");
        this.rightButtonClickHandler += new System.EventHandler(this.btnCancel_Click);
        this.leftButtonClickHandler += new System.EventHandler(this.btnOK_Click);
        this.Controls.SetChildIndex(this.m_btnClose, 0);
        this.Controls.SetChildIndex(this.m_btnMin, 0);
        this.Controls.SetChildIndex(this.m_btnHelp, 0);
        this.Controls.SetChildIndex(this.leftButton, 0);
        this.Controls.SetChildIndex(this.rightButton, 0);
        this.Controls.SetChildIndex(this.assetTag, 0);
        this.Controls.SetChildIndex(this.assetTagNotice, 0);
        this.Controls.SetChildIndex(this.assetTagInput, 0);
        this.Controls.SetChildIndex(this.label1, 0);
        this.ResumeLayout(false);

	}
	#endregion


	#region Event Handlers

	private void btnCancel_Click(System.Object sender, System.EventArgs e)
	{
	 this.Close();
	}

	private void btnOK_Click(System.Object sender, System.EventArgs e)
	{
	 // An empty box leaves DialogResult short of OK, so the dialog closes without reporting OK;
	 // text of only spaces still counts as non-empty.
	 if(assetTagInput.Text != "")
	  this.DialogResult = DialogResult.OK;
	 this.Close();
	}



	#endregion
	
	 #region Properties
	 /// <summary>
	 /// Returns the text box contents exactly as typed, with no trimming.
	 /// </summary>
	 public string AssetTag
	 {
	  get{return assetTagInput.Text;}
	 }
	 #endregion
 }
}
