namespace Alririo.Empowering.Windows.Forms {
    partial class BaseWidget {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.buttonClose = new Alririo.Empowering.Windows.Forms.SysImgButton();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.BackColor = System.Drawing.Color.Transparent;
            this.buttonClose.Location = new System.Drawing.Point(237, 0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(9, 9);
            this.buttonClose.SysBtnType = Alririo.Empowering.Windows.Forms.SysImgButton.AlririoSysBtnType.TypeWidgetCloseV2;
            this.buttonClose.TabIndex = 1;
            this.buttonClose.TabStop = false;
            this.buttonClose.Text = "buttonClose";
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // BaseWidget
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
            this.ClientSize = new System.Drawing.Size(246, 30);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "BaseWidget";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultLocation;
            this.Text = "BaseWidget";
            this.TopMost = true;
            this.MouseHover += new System.EventHandler(this.BaseWidget_MouseHover);
            this.VisibleChanged += new System.EventHandler(this.BaseWidget_VisibleChanged);
            this.Activated += new System.EventHandler(this.BaseWidget_Activated);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.BaseWidget_MouseMove);
            this.MouseEnter += new System.EventHandler(this.BaseWidget_MouseEnter);
            this.MouseLeave += new System.EventHandler(this.BaseWidget_MouseLeave);
            this.Deactivate += new System.EventHandler(this.BaseWidget_Deactivate);
            this.ResumeLayout(false);

        }
    }
}
