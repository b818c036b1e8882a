namespace Alririo.Empowering.Windows.Forms.ElogoAnimation
{
    partial class eLogoAnimation 
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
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
            this.SuspendLayout();
            // 
            // eLogoAnimation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ForeColor = System.Drawing.Color.Transparent;
            this.Name = "eLogoAnimation";
            this.Size = new System.Drawing.Size(40, 40);
            this.Load += new System.EventHandler(this.eLogoAnimation_Load);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.eLogoAnimation_MouseDown);
            this.MouseLeave += new System.EventHandler(this.eLogoAnimation_MouseLeave);
            this.MouseHover += new System.EventHandler(this.eLogoAnimation_MouseHover);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.eLogoAnimation_MouseUp);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
