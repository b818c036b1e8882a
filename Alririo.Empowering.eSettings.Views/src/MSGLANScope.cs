/*
 * A dialog with two text labels, an icon and one button, all laid out from this class's localized
 * resources by InitializeComponent. Clicking the button only closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Resources;
using Alririo.Empowering.Windows.Forms;
using log4net;

namespace Alririo.Empowering.eSettings.Views
{
    /// <summary>
    /// Summary description for MSGLANScope.
    /// </summary>
    public class MSGLANScope : Alririo.Empowering.Windows.Forms.Dialog
    {
        /// <summary>
        /// Sole action button; InitializeComponent wires its Click to btn_Yes_Click.
        /// </summary>
        private Alririo.Empowering.Windows.Forms.Button btn_Yes;
        private Alririo.Empowering.Windows.Forms.Label label_Desp2;
        private Alririo.Empowering.Windows.Forms.Label label_Desp1;
        private Alririo.Empowering.Windows.Forms.PictureBox picBox_Icon;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// All text, images and positions come from the resource file through InitializeComponent;
        /// no other setup runs.
        /// </summary>
        public MSGLANScope()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on explicit disposal, while base.Dispose runs in
            // both cases.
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
            ResourceManager resources = new System.Resources.ResourceManager(typeof(MSGLANScope));
            this.btn_Yes = new Alririo.Empowering.Windows.Forms.Button();
            this.label_Desp2 = new Alririo.Empowering.Windows.Forms.Label();
            this.label_Desp1 = new Alririo.Empowering.Windows.Forms.Label();
            this.picBox_Icon = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.SuspendLayout();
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
            // btn_Yes
            // 
            this.btn_Yes.AccessibleDescription = resources.GetString("btn_Yes.AccessibleDescription");
            this.btn_Yes.AccessibleName = resources.GetString("btn_Yes.AccessibleName");
            this.btn_Yes.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("btn_Yes.Anchor")));
            this.btn_Yes.AutoResizeWithText = true;
            this.btn_Yes.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(237)), ((System.Byte)(242)));
            this.btn_Yes.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("btn_Yes.BackgroundImage")));
            this.btn_Yes.ButtonIcon = null;
            this.btn_Yes.DisableTextColor = System.Drawing.Color.FromArgb(((System.Byte)(100)), ((System.Byte)(142)), ((System.Byte)(170)));
            this.btn_Yes.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("btn_Yes.Dock")));
            this.btn_Yes.Enabled = ((bool)(resources.GetObject("btn_Yes.Enabled")));
            this.btn_Yes.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("btn_Yes.FlatStyle")));
            this.btn_Yes.Font = ((System.Drawing.Font)(resources.GetObject("btn_Yes.Font")));
            this.btn_Yes.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.btn_Yes.Image = ((System.Drawing.Image)(resources.GetObject("btn_Yes.Image")));
            this.btn_Yes.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Yes.ImageAlign")));
            this.btn_Yes.ImageIndex = ((int)(resources.GetObject("btn_Yes.ImageIndex")));
            this.btn_Yes.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("btn_Yes.ImeMode")));
            this.btn_Yes.Location = ((System.Drawing.Point)(resources.GetObject("btn_Yes.Location")));
            this.btn_Yes.Name = "btn_Yes";
            this.btn_Yes.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("btn_Yes.RightToLeft")));
            this.btn_Yes.Size = ((System.Drawing.Size)(resources.GetObject("btn_Yes.Size")));
            this.btn_Yes.TabIndex = ((int)(resources.GetObject("btn_Yes.TabIndex")));
            this.btn_Yes.Text = resources.GetString("btn_Yes.Text");
            this.btn_Yes.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("btn_Yes.TextAlign")));
            this.btn_Yes.TextRendering = System.Drawing.Text.TextRenderingHint.SystemDefault;
            this.btn_Yes.Visible = ((bool)(resources.GetObject("btn_Yes.Visible")));
            this.btn_Yes.Click += new System.EventHandler(this.btn_Yes_Click);
            // 
            // label_Desp2
            // 
            this.label_Desp2.AccessibleDescription = resources.GetString("label_Desp2.AccessibleDescription");
            this.label_Desp2.AccessibleName = resources.GetString("label_Desp2.AccessibleName");
            this.label_Desp2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_Desp2.Anchor")));
            this.label_Desp2.AutoSize = ((bool)(resources.GetObject("label_Desp2.AutoSize")));
            this.label_Desp2.BackColor = System.Drawing.Color.Transparent;
            this.label_Desp2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_Desp2.Dock")));
            this.label_Desp2.DrawLine = false;
            this.label_Desp2.Enabled = ((bool)(resources.GetObject("label_Desp2.Enabled")));
            this.label_Desp2.Font = ((System.Drawing.Font)(resources.GetObject("label_Desp2.Font")));
            this.label_Desp2.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.label_Desp2.Image = ((System.Drawing.Image)(resources.GetObject("label_Desp2.Image")));
            this.label_Desp2.Image2 = null;
            this.label_Desp2.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Desp2.ImageAlign")));
            this.label_Desp2.ImageCount = 0;
            this.label_Desp2.ImageIndex = ((int)(resources.GetObject("label_Desp2.ImageIndex")));
            this.label_Desp2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_Desp2.ImeMode")));
            this.label_Desp2.Location = ((System.Drawing.Point)(resources.GetObject("label_Desp2.Location")));
            this.label_Desp2.Name = "label_Desp2";
            this.label_Desp2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_Desp2.RightToLeft")));
            this.label_Desp2.Size = ((System.Drawing.Size)(resources.GetObject("label_Desp2.Size")));
            this.label_Desp2.TabIndex = ((int)(resources.GetObject("label_Desp2.TabIndex")));
            this.label_Desp2.Text = resources.GetString("label_Desp2.Text");
            this.label_Desp2.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Desp2.TextAlign")));
            this.label_Desp2.Visible = ((bool)(resources.GetObject("label_Desp2.Visible")));
            // 
            // label_Desp1
            // 
            this.label_Desp1.AccessibleDescription = resources.GetString("label_Desp1.AccessibleDescription");
            this.label_Desp1.AccessibleName = resources.GetString("label_Desp1.AccessibleName");
            this.label_Desp1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("label_Desp1.Anchor")));
            this.label_Desp1.AutoSize = ((bool)(resources.GetObject("label_Desp1.AutoSize")));
            this.label_Desp1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(232)), ((System.Byte)(237)), ((System.Byte)(242)));
            this.label_Desp1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("label_Desp1.Dock")));
            this.label_Desp1.DrawLine = false;
            this.label_Desp1.Enabled = ((bool)(resources.GetObject("label_Desp1.Enabled")));
            this.label_Desp1.Font = ((System.Drawing.Font)(resources.GetObject("label_Desp1.Font")));
            this.label_Desp1.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(3)), ((System.Byte)(62)), ((System.Byte)(104)));
            this.label_Desp1.Image = ((System.Drawing.Image)(resources.GetObject("label_Desp1.Image")));
            this.label_Desp1.Image2 = null;
            this.label_Desp1.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Desp1.ImageAlign")));
            this.label_Desp1.ImageCount = 0;
            this.label_Desp1.ImageIndex = ((int)(resources.GetObject("label_Desp1.ImageIndex")));
            this.label_Desp1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("label_Desp1.ImeMode")));
            this.label_Desp1.Location = ((System.Drawing.Point)(resources.GetObject("label_Desp1.Location")));
            this.label_Desp1.Name = "label_Desp1";
            this.label_Desp1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("label_Desp1.RightToLeft")));
            this.label_Desp1.Size = ((System.Drawing.Size)(resources.GetObject("label_Desp1.Size")));
            this.label_Desp1.TabIndex = ((int)(resources.GetObject("label_Desp1.TabIndex")));
            this.label_Desp1.Text = resources.GetString("label_Desp1.Text");
            this.label_Desp1.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("label_Desp1.TextAlign")));
            this.label_Desp1.Visible = ((bool)(resources.GetObject("label_Desp1.Visible")));
            // 
            // picBox_Icon
            // 
            this.picBox_Icon.AccessibleDescription = resources.GetString("picBox_Icon.AccessibleDescription");
            this.picBox_Icon.AccessibleName = resources.GetString("picBox_Icon.AccessibleName");
            this.picBox_Icon.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("picBox_Icon.Anchor")));
            this.picBox_Icon.BackColor = System.Drawing.Color.Transparent;
            this.picBox_Icon.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("picBox_Icon.BackgroundImage")));
            this.picBox_Icon.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("picBox_Icon.Dock")));
            this.picBox_Icon.Enabled = ((bool)(resources.GetObject("picBox_Icon.Enabled")));
            this.picBox_Icon.Font = ((System.Drawing.Font)(resources.GetObject("picBox_Icon.Font")));
            this.picBox_Icon.Image = ((System.Drawing.Image)(resources.GetObject("picBox_Icon.Image")));
            this.picBox_Icon.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("picBox_Icon.ImeMode")));
            this.picBox_Icon.Location = ((System.Drawing.Point)(resources.GetObject("picBox_Icon.Location")));
            this.picBox_Icon.Name = "picBox_Icon";
            this.picBox_Icon.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("picBox_Icon.RightToLeft")));
            this.picBox_Icon.Size = ((System.Drawing.Size)(resources.GetObject("picBox_Icon.Size")));
            this.picBox_Icon.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(resources.GetObject("picBox_Icon.SizeMode")));
            this.picBox_Icon.TabIndex = ((int)(resources.GetObject("picBox_Icon.TabIndex")));
            this.picBox_Icon.TabStop = false;
            this.picBox_Icon.Text = resources.GetString("picBox_Icon.Text");
            this.picBox_Icon.Visible = ((bool)(resources.GetObject("picBox_Icon.Visible")));
            // 
            // MSGLANScope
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
            this.Controls.Add(this.btn_Yes);
            this.Controls.Add(this.label_Desp2);
            this.Controls.Add(this.label_Desp1);
            this.Controls.Add(this.picBox_Icon);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "MSGLANScope";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.Controls.SetChildIndex(this.m_btnClose, 0);
            this.Controls.SetChildIndex(this.m_btnMin, 0);
            this.Controls.SetChildIndex(this.m_btnHelp, 0);
            this.Controls.SetChildIndex(this.picBox_Icon, 0);
            this.Controls.SetChildIndex(this.label_Desp1, 0);
            this.Controls.SetChildIndex(this.label_Desp2, 0);
            this.Controls.SetChildIndex(this.btn_Yes, 0);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Closes the dialog without assigning DialogResult.
        /// </summary>
        private void btn_Yes_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
    }
}
