/*
 * A message box built on DialogTemplate's left and right buttons. The full constructor sets the
 * text and title, picks an icon image from the MessageBoxIcon value and maps the MessageBoxButtons
 * value to button labels, keeping that value in formStyle. The two click handlers read formStyle
 * to choose a DialogResult before they close the form. InitializeComponent has to run first in
 * each constructor because it creates msg and pictureBox1, which the later lines change.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using System.Threading;

using Alririo.Empowering.Shared.UI;
using Alririo.Empowering.eSettings.Interfaces;

using log4net;

namespace Alririo.Empowering.eSettings.Views
{
    /// <summary>
    /// Summary description for eSettingsMessageBox.
    /// </summary>
    public class eSettingsMessageBox : DialogTemplate
    {
        private PictureBox pictureBox1;
        private System.Windows.Forms.Label msg;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Button style that both click handlers switch on. The parameterless constructor never
        /// sets it, so it stays at MessageBoxButtons.OK, the zero value.
        /// </summary>
        private MessageBoxButtons formStyle;

        /// <summary>
        /// Keeps the designer button labels and shows the "info" image from the class resources.
        /// Because formStyle stays at OK, the right button yields DialogResult.OK.
        /// </summary>
        public eSettingsMessageBox()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            ResourceManager resources = new ResourceManager(typeof(eSettingsMessageBox));
            pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("info")));
        }

        public eSettingsMessageBox(object owner, string message, string title, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            this.msg.Text = message;
            this.Text = title;
            // The button-text lookups below use the current thread's culture, so this must be set
            // before the labels are read.
            eSettingsMessageBoxButtonsResources.Culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // Error, Information and Question each get their own image. Any other value except
            // None, for example Warning, falls through to the default info image.
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    this.pictureBox1.Image = eSettingsMessageBoxIconResources.error;
                    break;
                case MessageBoxIcon.Information:
                    this.pictureBox1.Image = eSettingsMessageBoxIconResources.info2;
                    break;
                case MessageBoxIcon.Question:
                    this.pictureBox1.Image = eSettingsMessageBoxIconResources.question;
                    break;
                case MessageBoxIcon.None:
                    this.pictureBox1.Visible = false;
                    // With the picture hidden, the text moves 66 pixels left; for example, a label
                    // at X 80 ends up at X 14.
                    this.msg.Location = new Point(this.msg.Location.X - 66, this.msg.Location.Y);
                    break;
                default:
                    this.pictureBox1.Image = eSettingsMessageBoxIconResources.info;
                    break;
            }
            formStyle = buttons;
            // Only RetryCancel and OKCancel use both buttons. Every other style, YesNo included,
            // hides the left button and labels the right one OK.
            switch (buttons)
            {
                case MessageBoxButtons.RetryCancel:
                    this.LeftButtonLabel = eSettingsMessageBoxButtonsResources.Retry;
                    this.RightButtonLabel = eSettingsMessageBoxButtonsResources.Cancel;
                    break;
                case MessageBoxButtons.OKCancel:
                    this.LeftButtonLabel = eSettingsMessageBoxButtonsResources.OK;
                    this.RightButtonLabel = eSettingsMessageBoxButtonsResources.Cancel;
                    break;
                default:
                    this.LeftButtonVisible = false;
                    this.RightButtonLabel = eSettingsMessageBoxButtonsResources.OK;
                    break;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager resources = new System.Resources.ResourceManager(typeof(eSettingsMessageBox));
            this.msg = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // leftButton
            // 
            this.leftButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(237)), ((System.Byte)(242)));
            this.leftButton.Location = ((System.Drawing.Point)(resources.GetObject("leftButton.Location")));
            this.leftButton.Name = "leftButton";
            this.leftButton.Text = resources.GetString("leftButton.Text");
            // 
            // rightButton
            // 
            this.rightButton.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(237)), ((System.Byte)(242)));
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
            // msg
            // 
            this.msg.AccessibleDescription = resources.GetString("msg.AccessibleDescription");
            this.msg.AccessibleName = resources.GetString("msg.AccessibleName");
            this.msg.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("msg.Anchor")));
            this.msg.AutoSize = ((bool)(resources.GetObject("msg.AutoSize")));
            this.msg.BackColor = System.Drawing.Color.Transparent;
            this.msg.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("msg.Dock")));
            this.msg.Enabled = ((bool)(resources.GetObject("msg.Enabled")));
            this.msg.Font = ((System.Drawing.Font)(resources.GetObject("msg.Font")));
            this.msg.Image = ((System.Drawing.Image)(resources.GetObject("msg.Image")));
            this.msg.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("msg.ImageAlign")));
            this.msg.ImageIndex = ((int)(resources.GetObject("msg.ImageIndex")));
            this.msg.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("msg.ImeMode")));
            this.msg.Location = ((System.Drawing.Point)(resources.GetObject("msg.Location")));
            this.msg.Name = "msg";
            this.msg.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("msg.RightToLeft")));
            this.msg.Size = ((System.Drawing.Size)(resources.GetObject("msg.Size")));
            this.msg.TabIndex = ((int)(resources.GetObject("msg.TabIndex")));
            this.msg.Text = resources.GetString("msg.Text");
            this.msg.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("msg.TextAlign")));
            this.msg.Visible = ((bool)(resources.GetObject("msg.Visible")));
            // 
            // pictureBox1
            // 
            this.pictureBox1.AccessibleDescription = resources.GetString("pictureBox1.AccessibleDescription");
            this.pictureBox1.AccessibleName = resources.GetString("pictureBox1.AccessibleName");
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("pictureBox1.Anchor")));
            this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox1.BackgroundImage")));
            this.pictureBox1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("pictureBox1.Dock")));
            this.pictureBox1.Enabled = ((bool)(resources.GetObject("pictureBox1.Enabled")));
            this.pictureBox1.Font = ((System.Drawing.Font)(resources.GetObject("pictureBox1.Font")));
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("pictureBox1.ImeMode")));
            this.pictureBox1.Location = ((System.Drawing.Point)(resources.GetObject("pictureBox1.Location")));
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("pictureBox1.RightToLeft")));
            this.pictureBox1.Size = ((System.Drawing.Size)(resources.GetObject("pictureBox1.Size")));
            this.pictureBox1.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("pictureBox1.SizeMode")));
            this.pictureBox1.TabIndex = ((int)(resources.GetObject("pictureBox1.TabIndex")));
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Text = resources.GetString("pictureBox1.Text");
            this.pictureBox1.Visible = ((bool)(resources.GetObject("pictureBox1.Visible")));
            // 
            // eSettingsMessageBox
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.CaptionIcon = ((System.Drawing.Bitmap)(resources.GetObject("$this.CaptionIcon")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.msg);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.LeftButtonLabel = resources.GetString("$this.LeftButtonLabel");
            base.LeftButtonVisible = true;
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "eSettingsMessageBox";
            this.RightButtonLabel = resources.GetString("$this.RightButtonLabel");
            base.RightButtonVisible = true;
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.rightButtonClickHandler += new EventHandler(this.btnRight_Click);
            this.leftButtonClickHandler += new EventHandler(this.btnLeft_Click);
            this.Controls.SetChildIndex(this.leftButton, 0);
            this.Controls.SetChildIndex(this.rightButton, 0);
            this.Controls.SetChildIndex(this.m_btnClose, 0);
            this.Controls.SetChildIndex(this.m_btnMin, 0);
            this.Controls.SetChildIndex(this.m_btnHelp, 0);
            this.Controls.SetChildIndex(this.msg, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Sets Retry or OK for the two two-button styles. For any other style the left button is
        /// hidden, and this handler sets nothing before closing.
        /// </summary>
        private void btnLeft_Click(object sender, EventArgs e)
        {
            switch (formStyle)
            {
                case MessageBoxButtons.RetryCancel:
                    this.DialogResult = DialogResult.Retry;
                    break;
                case MessageBoxButtons.OKCancel:
                    this.DialogResult = DialogResult.OK;
                    break;
            }
            this.Close();
        }

        /// <summary>
        /// For RetryCancel and OKCancel no result is assigned here before closing. Only the
        /// single-button styles set OK.
        /// </summary>
        private void btnRight_Click(object sender, EventArgs e)
        {
            switch (formStyle)
            {
                case MessageBoxButtons.RetryCancel:
                case MessageBoxButtons.OKCancel:
                    break;
                default:
                    this.DialogResult = DialogResult.OK;
                    break;
            }
            this.Close();
        }
    }
}
