namespace Alririo.Empowering.eSettings.Views
{
    using Alririo.Empowering.Shared.UI;
    using Alririo.Empowering.eSettings.Interfaces;
    using Alririo.Empowering.eSettings.Interfaces.Monitor;
    using Alririo.Empowering.Windows.Forms;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Resources;
    using System.Timers;
    using System.Windows.Forms;

    public partial class MonitoringView : Alririo.Empowering.Windows.Forms.UserControl, IMonitoringView, IView
    {
        /// <summary>
        /// Properties load from resources keyed by control name, so localized resources can change
        /// layout; each summary item's icon and labels share a click handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager res = new System.Resources.ResourceManager(typeof(MonitoringView));
            this.tabMonitoring = new Alririo.Empowering.Windows.Forms.TabControl();
            this.tabSummary = new Alririo.Empowering.Windows.Forms.TabPage();
            this.ilblHD = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.picbxGreen = new System.Windows.Forms.PictureBox();
            this.picbxYellow = new System.Windows.Forms.PictureBox();
            this.picbxRed = new System.Windows.Forms.PictureBox();
            this.label26 = new Alririo.Empowering.Windows.Forms.Label();
            this.ilblMem = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.label24 = new Alririo.Empowering.Windows.Forms.Label();
            this.ilblFan = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.label22 = new Alririo.Empowering.Windows.Forms.Label();
            this.ilblNetwork = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.label23 = new Alririo.Empowering.Windows.Forms.Label();
            this.ilblTemp = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.label21 = new Alririo.Empowering.Windows.Forms.Label();
            this.picboxPower = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.picboxHD = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.picboxMem = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.picboxNetwork = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.picboxFan = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.picboxTemperature = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.ilblPower = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.label25 = new Alririo.Empowering.Windows.Forms.Label();
            this.tabPageTemperature = new Alririo.Empowering.Windows.Forms.TabPage();
            this.label3 = new Alririo.Empowering.Windows.Forms.Label();
            this.label27 = new Alririo.Empowering.Windows.Forms.Label();
            this.label31 = new Alririo.Empowering.Windows.Forms.Label();
            this.label9 = new Alririo.Empowering.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.numudSystemTemp = new Alririo.Empowering.Windows.Forms.NumericUpDown();
            this.label2 = new Alririo.Empowering.Windows.Forms.Label();
            this.ilblSystemTemp = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.numudCPUTemp = new Alririo.Empowering.Windows.Forms.NumericUpDown();
            this.label1 = new Alririo.Empowering.Windows.Forms.Label();
            this.ilblCPUTemp = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.lineBottom = new System.Windows.Forms.Panel();
            this.lineTop = new System.Windows.Forms.Panel();
            this.tabPageFanSpeed = new Alririo.Empowering.Windows.Forms.TabPage();
            this.label6 = new Alririo.Empowering.Windows.Forms.Label();
            this.label5 = new Alririo.Empowering.Windows.Forms.Label();
            this.label7 = new Alririo.Empowering.Windows.Forms.Label();
            this.ilblSystemFanState = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.ilblCPUFanState = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.ilblCPUFanSpeed = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.label33 = new Alririo.Empowering.Windows.Forms.Label();
            this.ilblSystemFanSpeed = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.panel23 = new System.Windows.Forms.Panel();
            this.panel24 = new System.Windows.Forms.Panel();
            this.panel19 = new System.Windows.Forms.Panel();
            this.panel20 = new System.Windows.Forms.Panel();
            this.panel21 = new System.Windows.Forms.Panel();
            this.panel17 = new System.Windows.Forms.Panel();
            this.panel18 = new System.Windows.Forms.Panel();
            this.tabPageHD = new Alririo.Empowering.Windows.Forms.TabPage();
            this.ilblTotalSpace = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.label15 = new Alririo.Empowering.Windows.Forms.Label();
            this.ilblAvailSpace = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.ilblUsedSpace = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.panel32 = new System.Windows.Forms.Panel();
            this.label10 = new Alririo.Empowering.Windows.Forms.Label();
            this.label8 = new Alririo.Empowering.Windows.Forms.Label();
            this.pictureBox3 = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.pictureBox4 = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.comboHD = new Alririo.Empowering.Windows.Forms.ComboBox();
            this.labelFileSystemName = new Alririo.Empowering.Windows.Forms.Label();
            this.picbxHD2 = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.picbxHD = new Alririo.Empowering.Windows.Forms.PictureBox();
            this.tabPageMemory = new Alririo.Empowering.Windows.Forms.TabPage();
            this.ilblUsedMem = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.label13 = new Alririo.Empowering.Windows.Forms.Label();
            this.ilblTotalMem = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.label12 = new Alririo.Empowering.Windows.Forms.Label();
            this.tabPageNetwork = new Alririo.Empowering.Windows.Forms.TabPage();
            this.label16 = new Alririo.Empowering.Windows.Forms.Label();
            this.label18 = new Alririo.Empowering.Windows.Forms.Label();
            this.netAdapterSelector = new Alririo.Empowering.Windows.Forms.ComboBox();
            this.label4 = new Alririo.Empowering.Windows.Forms.Label();
            this.ilblCurrBandwidth = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.ilblSupportedBandwidth = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.label20 = new Alririo.Empowering.Windows.Forms.Label();
            this.label19 = new Alririo.Empowering.Windows.Forms.Label();
            this.panel35 = new System.Windows.Forms.Panel();
            this.ilblPacketRecv = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.label17 = new Alririo.Empowering.Windows.Forms.Label();
            this.ilblPacketState = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.ilblPacketSent = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.label14 = new Alririo.Empowering.Windows.Forms.Label();
            this.panel33 = new System.Windows.Forms.Panel();
            this.tabPageVoltage = new Alririo.Empowering.Windows.Forms.TabPage();
            this.label32 = new Alririo.Empowering.Windows.Forms.Label();
            this.panel30 = new System.Windows.Forms.Panel();
            this.label11 = new Alririo.Empowering.Windows.Forms.Label();
            this.ilblSystemVoltState = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.ilblSystemVolt = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.lblSystemVoltLimit = new Alririo.Empowering.Windows.Forms.Label();
            this.panel22 = new System.Windows.Forms.Panel();
            this.panel25 = new System.Windows.Forms.Panel();
            this.panel26 = new System.Windows.Forms.Panel();
            this.panel27 = new System.Windows.Forms.Panel();
            this.panel28 = new System.Windows.Forms.Panel();
            this.ilblPowerVoltState = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.ilblPowerVolt = new Alririo.Empowering.Windows.Forms.ValueLabel();
            this.lblPowerVoltLimit = new Alririo.Empowering.Windows.Forms.Label();
            this.panel29 = new System.Windows.Forms.Panel();
            this.tabMonitoring.SuspendLayout();
            this.tabSummary.SuspendLayout();
            this.tabPageTemperature.SuspendLayout();
            this.tabPageFanSpeed.SuspendLayout();
            this.tabPageHD.SuspendLayout();
            this.tabPageMemory.SuspendLayout();
            this.tabPageNetwork.SuspendLayout();
            this.tabPageVoltage.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabMonitoring
            // 
            this.tabMonitoring.AccessibleDescription = res.GetString("tabMonitoring.AccessibleDescription");
            this.tabMonitoring.AccessibleName = res.GetString("tabMonitoring.AccessibleName");
            this.tabMonitoring.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("tabMonitoring.Anchor")));
            this.tabMonitoring.Controls.Add(this.tabSummary);
            this.tabMonitoring.Controls.Add(this.tabPageTemperature);
            this.tabMonitoring.Controls.Add(this.tabPageFanSpeed);
            this.tabMonitoring.Controls.Add(this.tabPageHD);
            this.tabMonitoring.Controls.Add(this.tabPageMemory);
            this.tabMonitoring.Controls.Add(this.tabPageNetwork);
            this.tabMonitoring.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("tabMonitoring.Dock")));
            this.tabMonitoring.Enabled = ((bool)(res.GetObject("tabMonitoring.Enabled")));
            this.tabMonitoring.Font = ((System.Drawing.Font)(res.GetObject("tabMonitoring.Font")));
            this.tabMonitoring.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("tabMonitoring.ImeMode")));
            this.tabMonitoring.Location = ((System.Drawing.Point)(res.GetObject("tabMonitoring.Location")));
            this.tabMonitoring.Name = "tabMonitoring";
            this.tabMonitoring.SelectedIndex = 0;
            this.tabMonitoring.Size = ((System.Drawing.Size)(res.GetObject("tabMonitoring.Size")));
            this.tabMonitoring.TabIndex = ((int)(res.GetObject("tabMonitoring.TabIndex")));
            this.tabMonitoring.Text = res.GetString("tabMonitoring.Text");
            this.tabMonitoring.Visible = ((bool)(res.GetObject("tabMonitoring.Visible")));
            // 
            // tabSummary
            // 
            this.tabSummary.AccessibleDescription = res.GetString("tabSummary.AccessibleDescription");
            this.tabSummary.AccessibleName = res.GetString("tabSummary.AccessibleName");
            this.tabSummary.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("tabSummary.Anchor")));
            this.tabSummary.AutoScroll = ((bool)(res.GetObject("tabSummary.AutoScroll")));
            this.tabSummary.AutoScrollMargin = ((System.Drawing.Size)(res.GetObject("tabSummary.AutoScrollMargin")));
            this.tabSummary.AutoScrollMinSize = ((System.Drawing.Size)(res.GetObject("tabSummary.AutoScrollMinSize")));
            this.tabSummary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.tabSummary.BackgroundImage = ((System.Drawing.Image)(res.GetObject("tabSummary.BackgroundImage")));
            this.tabSummary.Controls.Add(this.ilblHD);
            this.tabSummary.Controls.Add(this.picbxGreen);
            this.tabSummary.Controls.Add(this.picbxYellow);
            this.tabSummary.Controls.Add(this.picbxRed);
            this.tabSummary.Controls.Add(this.label26);
            this.tabSummary.Controls.Add(this.ilblMem);
            this.tabSummary.Controls.Add(this.label24);
            this.tabSummary.Controls.Add(this.ilblFan);
            this.tabSummary.Controls.Add(this.label22);
            this.tabSummary.Controls.Add(this.ilblNetwork);
            this.tabSummary.Controls.Add(this.label23);
            this.tabSummary.Controls.Add(this.ilblTemp);
            this.tabSummary.Controls.Add(this.label21);
            this.tabSummary.Controls.Add(this.picboxPower);
            this.tabSummary.Controls.Add(this.picboxHD);
            this.tabSummary.Controls.Add(this.picboxMem);
            this.tabSummary.Controls.Add(this.picboxNetwork);
            this.tabSummary.Controls.Add(this.picboxFan);
            this.tabSummary.Controls.Add(this.picboxTemperature);
            this.tabSummary.Controls.Add(this.ilblPower);
            this.tabSummary.Controls.Add(this.label25);
            this.tabSummary.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("tabSummary.Dock")));
            this.tabSummary.Enabled = ((bool)(res.GetObject("tabSummary.Enabled")));
            this.tabSummary.Font = ((System.Drawing.Font)(res.GetObject("tabSummary.Font")));
            this.tabSummary.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("tabSummary.ImeMode")));
            this.tabSummary.Location = ((System.Drawing.Point)(res.GetObject("tabSummary.Location")));
            this.tabSummary.Name = "tabSummary";
            this.tabSummary.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("tabSummary.RightToLeft")));
            this.tabSummary.Size = ((System.Drawing.Size)(res.GetObject("tabSummary.Size")));
            this.tabSummary.TabIndex = ((int)(res.GetObject("tabSummary.TabIndex")));
            this.tabSummary.TabName = res.GetString("tabSummary.TabName");
            this.tabSummary.Text = res.GetString("tabSummary.Text");
            this.tabSummary.Visible = ((bool)(res.GetObject("tabSummary.Visible")));
            // 
            // ilblHD
            // 
            this.ilblHD.AccessibleDescription = res.GetString("ilblHD.AccessibleDescription");
            this.ilblHD.AccessibleName = res.GetString("ilblHD.AccessibleName");
            this.ilblHD.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("ilblHD.Anchor")));
            this.ilblHD.AutoSize = ((bool)(res.GetObject("ilblHD.AutoSize")));
            this.ilblHD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.ilblHD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ilblHD.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("ilblHD.Dock")));
            this.ilblHD.Enabled = ((bool)(res.GetObject("ilblHD.Enabled")));
            this.ilblHD.Font = ((System.Drawing.Font)(res.GetObject("ilblHD.Font")));
            this.ilblHD.ForeColor = System.Drawing.Color.White;
            this.ilblHD.Image = ((System.Drawing.Image)(res.GetObject("ilblHD.Image")));
            this.ilblHD.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("ilblHD.ImageAlign")));
            this.ilblHD.ImageIndex = ((int)(res.GetObject("ilblHD.ImageIndex")));
            this.ilblHD.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("ilblHD.ImeMode")));
            this.ilblHD.Location = ((System.Drawing.Point)(res.GetObject("ilblHD.Location")));
            this.ilblHD.Name = "ilblHD";
            this.ilblHD.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("ilblHD.RightToLeft")));
            this.ilblHD.Size = ((System.Drawing.Size)(res.GetObject("ilblHD.Size")));
            this.ilblHD.TabIndex = ((int)(res.GetObject("ilblHD.TabIndex")));
            this.ilblHD.Text = res.GetString("ilblHD.Text");
            this.ilblHD.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("ilblHD.TextAlign")));
            this.ilblHD.Visible = ((bool)(res.GetObject("ilblHD.Visible")));
            this.ilblHD.Click += new System.EventHandler(this.HD_Click);
            // 
            // picbxGreen
            // 
            this.picbxGreen.AccessibleDescription = res.GetString("picbxGreen.AccessibleDescription");
            this.picbxGreen.AccessibleName = res.GetString("picbxGreen.AccessibleName");
            this.picbxGreen.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("picbxGreen.Anchor")));
            this.picbxGreen.BackgroundImage = ((System.Drawing.Image)(res.GetObject("picbxGreen.BackgroundImage")));
            this.picbxGreen.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("picbxGreen.Dock")));
            this.picbxGreen.Enabled = ((bool)(res.GetObject("picbxGreen.Enabled")));
            this.picbxGreen.Font = ((System.Drawing.Font)(res.GetObject("picbxGreen.Font")));
            this.picbxGreen.Image = ((System.Drawing.Image)(res.GetObject("picbxGreen.Image")));
            this.picbxGreen.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("picbxGreen.ImeMode")));
            this.picbxGreen.Location = ((System.Drawing.Point)(res.GetObject("picbxGreen.Location")));
            this.picbxGreen.Name = "picbxGreen";
            this.picbxGreen.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("picbxGreen.RightToLeft")));
            this.picbxGreen.Size = ((System.Drawing.Size)(res.GetObject("picbxGreen.Size")));
            this.picbxGreen.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(res.GetObject("picbxGreen.SizeMode")));
            this.picbxGreen.TabIndex = ((int)(res.GetObject("picbxGreen.TabIndex")));
            this.picbxGreen.TabStop = false;
            this.picbxGreen.Text = res.GetString("picbxGreen.Text");
            this.picbxGreen.Visible = ((bool)(res.GetObject("picbxGreen.Visible")));
            // 
            // picbxYellow
            // 
            this.picbxYellow.AccessibleDescription = res.GetString("picbxYellow.AccessibleDescription");
            this.picbxYellow.AccessibleName = res.GetString("picbxYellow.AccessibleName");
            this.picbxYellow.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("picbxYellow.Anchor")));
            this.picbxYellow.BackgroundImage = ((System.Drawing.Image)(res.GetObject("picbxYellow.BackgroundImage")));
            this.picbxYellow.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("picbxYellow.Dock")));
            this.picbxYellow.Enabled = ((bool)(res.GetObject("picbxYellow.Enabled")));
            this.picbxYellow.Font = ((System.Drawing.Font)(res.GetObject("picbxYellow.Font")));
            this.picbxYellow.Image = ((System.Drawing.Image)(res.GetObject("picbxYellow.Image")));
            this.picbxYellow.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("picbxYellow.ImeMode")));
            this.picbxYellow.Location = ((System.Drawing.Point)(res.GetObject("picbxYellow.Location")));
            this.picbxYellow.Name = "picbxYellow";
            this.picbxYellow.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("picbxYellow.RightToLeft")));
            this.picbxYellow.Size = ((System.Drawing.Size)(res.GetObject("picbxYellow.Size")));
            this.picbxYellow.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(res.GetObject("picbxYellow.SizeMode")));
            this.picbxYellow.TabIndex = ((int)(res.GetObject("picbxYellow.TabIndex")));
            this.picbxYellow.TabStop = false;
            this.picbxYellow.Text = res.GetString("picbxYellow.Text");
            this.picbxYellow.Visible = ((bool)(res.GetObject("picbxYellow.Visible")));
            // 
            // picbxRed
            // 
            this.picbxRed.AccessibleDescription = res.GetString("picbxRed.AccessibleDescription");
            this.picbxRed.AccessibleName = res.GetString("picbxRed.AccessibleName");
            this.picbxRed.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("picbxRed.Anchor")));
            this.picbxRed.BackgroundImage = ((System.Drawing.Image)(res.GetObject("picbxRed.BackgroundImage")));
            this.picbxRed.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("picbxRed.Dock")));
            this.picbxRed.Enabled = ((bool)(res.GetObject("picbxRed.Enabled")));
            this.picbxRed.Font = ((System.Drawing.Font)(res.GetObject("picbxRed.Font")));
            this.picbxRed.Image = ((System.Drawing.Image)(res.GetObject("picbxRed.Image")));
            this.picbxRed.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("picbxRed.ImeMode")));
            this.picbxRed.Location = ((System.Drawing.Point)(res.GetObject("picbxRed.Location")));
            this.picbxRed.Name = "picbxRed";
            this.picbxRed.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("picbxRed.RightToLeft")));
            this.picbxRed.Size = ((System.Drawing.Size)(res.GetObject("picbxRed.Size")));
            this.picbxRed.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(res.GetObject("picbxRed.SizeMode")));
            this.picbxRed.TabIndex = ((int)(res.GetObject("picbxRed.TabIndex")));
            this.picbxRed.TabStop = false;
            this.picbxRed.Text = res.GetString("picbxRed.Text");
            this.picbxRed.Visible = ((bool)(res.GetObject("picbxRed.Visible")));
            // 
            // label26
            // 
            this.label26.AccessibleDescription = res.GetString("label26.AccessibleDescription");
            this.label26.AccessibleName = res.GetString("label26.AccessibleName");
            this.label26.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("label26.Anchor")));
            this.label26.AutoSize = ((bool)(res.GetObject("label26.AutoSize")));
            this.label26.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.label26.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label26.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("label26.Dock")));
            this.label26.DrawLine = false;
            this.label26.Enabled = ((bool)(res.GetObject("label26.Enabled")));
            this.label26.Font = ((System.Drawing.Font)(res.GetObject("label26.Font")));
            this.label26.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.label26.Image = ((System.Drawing.Image)(res.GetObject("label26.Image")));
            this.label26.Image2 = null;
            this.label26.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("label26.ImageAlign")));
            this.label26.ImageCount = 0;
            this.label26.ImageIndex = ((int)(res.GetObject("label26.ImageIndex")));
            this.label26.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("label26.ImeMode")));
            this.label26.Location = ((System.Drawing.Point)(res.GetObject("label26.Location")));
            this.label26.Name = "label26";
            this.label26.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("label26.RightToLeft")));
            this.label26.Size = ((System.Drawing.Size)(res.GetObject("label26.Size")));
            this.label26.TabIndex = ((int)(res.GetObject("label26.TabIndex")));
            this.label26.Text = res.GetString("label26.Text");
            this.label26.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("label26.TextAlign")));
            this.label26.Visible = ((bool)(res.GetObject("label26.Visible")));
            this.label26.Click += new System.EventHandler(this.HD_Click);
            // 
            // ilblMem
            // 
            this.ilblMem.AccessibleDescription = res.GetString("ilblMem.AccessibleDescription");
            this.ilblMem.AccessibleName = res.GetString("ilblMem.AccessibleName");
            this.ilblMem.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("ilblMem.Anchor")));
            this.ilblMem.AutoSize = ((bool)(res.GetObject("ilblMem.AutoSize")));
            this.ilblMem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.ilblMem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ilblMem.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("ilblMem.Dock")));
            this.ilblMem.Enabled = ((bool)(res.GetObject("ilblMem.Enabled")));
            this.ilblMem.Font = ((System.Drawing.Font)(res.GetObject("ilblMem.Font")));
            this.ilblMem.ForeColor = System.Drawing.Color.White;
            this.ilblMem.Image = ((System.Drawing.Image)(res.GetObject("ilblMem.Image")));
            this.ilblMem.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("ilblMem.ImageAlign")));
            this.ilblMem.ImageIndex = ((int)(res.GetObject("ilblMem.ImageIndex")));
            this.ilblMem.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("ilblMem.ImeMode")));
            this.ilblMem.Location = ((System.Drawing.Point)(res.GetObject("ilblMem.Location")));
            this.ilblMem.Name = "ilblMem";
            this.ilblMem.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("ilblMem.RightToLeft")));
            this.ilblMem.Size = ((System.Drawing.Size)(res.GetObject("ilblMem.Size")));
            this.ilblMem.TabIndex = ((int)(res.GetObject("ilblMem.TabIndex")));
            this.ilblMem.Text = res.GetString("ilblMem.Text");
            this.ilblMem.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("ilblMem.TextAlign")));
            this.ilblMem.Visible = ((bool)(res.GetObject("ilblMem.Visible")));
            this.ilblMem.Click += new System.EventHandler(this.Mem_Click);
            // 
            // label24
            // 
            this.label24.AccessibleDescription = res.GetString("label24.AccessibleDescription");
            this.label24.AccessibleName = res.GetString("label24.AccessibleName");
            this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("label24.Anchor")));
            this.label24.AutoSize = ((bool)(res.GetObject("label24.AutoSize")));
            this.label24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.label24.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label24.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("label24.Dock")));
            this.label24.DrawLine = false;
            this.label24.Enabled = ((bool)(res.GetObject("label24.Enabled")));
            this.label24.Font = ((System.Drawing.Font)(res.GetObject("label24.Font")));
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.label24.Image = ((System.Drawing.Image)(res.GetObject("label24.Image")));
            this.label24.Image2 = null;
            this.label24.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("label24.ImageAlign")));
            this.label24.ImageCount = 0;
            this.label24.ImageIndex = ((int)(res.GetObject("label24.ImageIndex")));
            this.label24.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("label24.ImeMode")));
            this.label24.Location = ((System.Drawing.Point)(res.GetObject("label24.Location")));
            this.label24.Name = "label24";
            this.label24.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("label24.RightToLeft")));
            this.label24.Size = ((System.Drawing.Size)(res.GetObject("label24.Size")));
            this.label24.TabIndex = ((int)(res.GetObject("label24.TabIndex")));
            this.label24.Text = res.GetString("label24.Text");
            this.label24.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("label24.TextAlign")));
            this.label24.Visible = ((bool)(res.GetObject("label24.Visible")));
            this.label24.Click += new System.EventHandler(this.Mem_Click);
            // 
            // ilblFan
            // 
            this.ilblFan.AccessibleDescription = res.GetString("ilblFan.AccessibleDescription");
            this.ilblFan.AccessibleName = res.GetString("ilblFan.AccessibleName");
            this.ilblFan.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("ilblFan.Anchor")));
            this.ilblFan.AutoSize = ((bool)(res.GetObject("ilblFan.AutoSize")));
            this.ilblFan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.ilblFan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ilblFan.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("ilblFan.Dock")));
            this.ilblFan.Enabled = ((bool)(res.GetObject("ilblFan.Enabled")));
            this.ilblFan.Font = ((System.Drawing.Font)(res.GetObject("ilblFan.Font")));
            this.ilblFan.ForeColor = System.Drawing.Color.White;
            this.ilblFan.Image = ((System.Drawing.Image)(res.GetObject("ilblFan.Image")));
            this.ilblFan.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("ilblFan.ImageAlign")));
            this.ilblFan.ImageIndex = ((int)(res.GetObject("ilblFan.ImageIndex")));
            this.ilblFan.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("ilblFan.ImeMode")));
            this.ilblFan.Location = ((System.Drawing.Point)(res.GetObject("ilblFan.Location")));
            this.ilblFan.Name = "ilblFan";
            this.ilblFan.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("ilblFan.RightToLeft")));
            this.ilblFan.Size = ((System.Drawing.Size)(res.GetObject("ilblFan.Size")));
            this.ilblFan.TabIndex = ((int)(res.GetObject("ilblFan.TabIndex")));
            this.ilblFan.Text = res.GetString("ilblFan.Text");
            this.ilblFan.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("ilblFan.TextAlign")));
            this.ilblFan.Visible = ((bool)(res.GetObject("ilblFan.Visible")));
            this.ilblFan.Click += new System.EventHandler(this.Fan_Click);
            // 
            // label22
            // 
            this.label22.AccessibleDescription = res.GetString("label22.AccessibleDescription");
            this.label22.AccessibleName = res.GetString("label22.AccessibleName");
            this.label22.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("label22.Anchor")));
            this.label22.AutoSize = ((bool)(res.GetObject("label22.AutoSize")));
            this.label22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.label22.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label22.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("label22.Dock")));
            this.label22.DrawLine = false;
            this.label22.Enabled = ((bool)(res.GetObject("label22.Enabled")));
            this.label22.Font = ((System.Drawing.Font)(res.GetObject("label22.Font")));
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.label22.Image = ((System.Drawing.Image)(res.GetObject("label22.Image")));
            this.label22.Image2 = null;
            this.label22.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("label22.ImageAlign")));
            this.label22.ImageCount = 0;
            this.label22.ImageIndex = ((int)(res.GetObject("label22.ImageIndex")));
            this.label22.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("label22.ImeMode")));
            this.label22.Location = ((System.Drawing.Point)(res.GetObject("label22.Location")));
            this.label22.Name = "label22";
            this.label22.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("label22.RightToLeft")));
            this.label22.Size = ((System.Drawing.Size)(res.GetObject("label22.Size")));
            this.label22.TabIndex = ((int)(res.GetObject("label22.TabIndex")));
            this.label22.Text = res.GetString("label22.Text");
            this.label22.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("label22.TextAlign")));
            this.label22.Visible = ((bool)(res.GetObject("label22.Visible")));
            this.label22.Click += new System.EventHandler(this.Fan_Click);
            // 
            // ilblNetwork
            // 
            this.ilblNetwork.AccessibleDescription = res.GetString("ilblNetwork.AccessibleDescription");
            this.ilblNetwork.AccessibleName = res.GetString("ilblNetwork.AccessibleName");
            this.ilblNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("ilblNetwork.Anchor")));
            this.ilblNetwork.AutoSize = ((bool)(res.GetObject("ilblNetwork.AutoSize")));
            this.ilblNetwork.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.ilblNetwork.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ilblNetwork.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("ilblNetwork.Dock")));
            this.ilblNetwork.Enabled = ((bool)(res.GetObject("ilblNetwork.Enabled")));
            this.ilblNetwork.Font = ((System.Drawing.Font)(res.GetObject("ilblNetwork.Font")));
            this.ilblNetwork.ForeColor = System.Drawing.Color.White;
            this.ilblNetwork.Image = ((System.Drawing.Image)(res.GetObject("ilblNetwork.Image")));
            this.ilblNetwork.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("ilblNetwork.ImageAlign")));
            this.ilblNetwork.ImageIndex = ((int)(res.GetObject("ilblNetwork.ImageIndex")));
            this.ilblNetwork.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("ilblNetwork.ImeMode")));
            this.ilblNetwork.Location = ((System.Drawing.Point)(res.GetObject("ilblNetwork.Location")));
            this.ilblNetwork.Name = "ilblNetwork";
            this.ilblNetwork.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("ilblNetwork.RightToLeft")));
            this.ilblNetwork.Size = ((System.Drawing.Size)(res.GetObject("ilblNetwork.Size")));
            this.ilblNetwork.TabIndex = ((int)(res.GetObject("ilblNetwork.TabIndex")));
            this.ilblNetwork.Text = res.GetString("ilblNetwork.Text");
            this.ilblNetwork.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("ilblNetwork.TextAlign")));
            this.ilblNetwork.Visible = ((bool)(res.GetObject("ilblNetwork.Visible")));
            this.ilblNetwork.Click += new System.EventHandler(this.Network_Click);
            // 
            // label23
            // 
            this.label23.AccessibleDescription = res.GetString("label23.AccessibleDescription");
            this.label23.AccessibleName = res.GetString("label23.AccessibleName");
            this.label23.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("label23.Anchor")));
            this.label23.AutoSize = ((bool)(res.GetObject("label23.AutoSize")));
            this.label23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.label23.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label23.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("label23.Dock")));
            this.label23.DrawLine = false;
            this.label23.Enabled = ((bool)(res.GetObject("label23.Enabled")));
            this.label23.Font = ((System.Drawing.Font)(res.GetObject("label23.Font")));
            this.label23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.label23.Image = ((System.Drawing.Image)(res.GetObject("label23.Image")));
            this.label23.Image2 = null;
            this.label23.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("label23.ImageAlign")));
            this.label23.ImageCount = 0;
            this.label23.ImageIndex = ((int)(res.GetObject("label23.ImageIndex")));
            this.label23.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("label23.ImeMode")));
            this.label23.Location = ((System.Drawing.Point)(res.GetObject("label23.Location")));
            this.label23.Name = "label23";
            this.label23.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("label23.RightToLeft")));
            this.label23.Size = ((System.Drawing.Size)(res.GetObject("label23.Size")));
            this.label23.TabIndex = ((int)(res.GetObject("label23.TabIndex")));
            this.label23.Text = res.GetString("label23.Text");
            this.label23.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("label23.TextAlign")));
            this.label23.Visible = ((bool)(res.GetObject("label23.Visible")));
            this.label23.Click += new System.EventHandler(this.Network_Click);
            // 
            // ilblTemp
            // 
            this.ilblTemp.AccessibleDescription = res.GetString("ilblTemp.AccessibleDescription");
            this.ilblTemp.AccessibleName = res.GetString("ilblTemp.AccessibleName");
            this.ilblTemp.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("ilblTemp.Anchor")));
            this.ilblTemp.AutoSize = ((bool)(res.GetObject("ilblTemp.AutoSize")));
            this.ilblTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.ilblTemp.Cursor = System.Windows.Forms.Cursors.Hand;
            this.ilblTemp.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("ilblTemp.Dock")));
            this.ilblTemp.Enabled = ((bool)(res.GetObject("ilblTemp.Enabled")));
            this.ilblTemp.Font = ((System.Drawing.Font)(res.GetObject("ilblTemp.Font")));
            this.ilblTemp.ForeColor = System.Drawing.Color.White;
            this.ilblTemp.Image = ((System.Drawing.Image)(res.GetObject("ilblTemp.Image")));
            this.ilblTemp.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("ilblTemp.ImageAlign")));
            this.ilblTemp.ImageIndex = ((int)(res.GetObject("ilblTemp.ImageIndex")));
            this.ilblTemp.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("ilblTemp.ImeMode")));
            this.ilblTemp.Location = ((System.Drawing.Point)(res.GetObject("ilblTemp.Location")));
            this.ilblTemp.Name = "ilblTemp";
            this.ilblTemp.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("ilblTemp.RightToLeft")));
            this.ilblTemp.Size = ((System.Drawing.Size)(res.GetObject("ilblTemp.Size")));
            this.ilblTemp.TabIndex = ((int)(res.GetObject("ilblTemp.TabIndex")));
            this.ilblTemp.Text = res.GetString("ilblTemp.Text");
            this.ilblTemp.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("ilblTemp.TextAlign")));
            this.ilblTemp.Visible = ((bool)(res.GetObject("ilblTemp.Visible")));
            this.ilblTemp.Click += new System.EventHandler(this.Temperature_Click);
            // 
            // label21
            // 
            this.label21.AccessibleDescription = res.GetString("label21.AccessibleDescription");
            this.label21.AccessibleName = res.GetString("label21.AccessibleName");
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("label21.Anchor")));
            this.label21.AutoSize = ((bool)(res.GetObject("label21.AutoSize")));
            this.label21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.label21.Cursor = System.Windows.Forms.Cursors.Hand;
            this.label21.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("label21.Dock")));
            this.label21.DrawLine = false;
            this.label21.Enabled = ((bool)(res.GetObject("label21.Enabled")));
            this.label21.Font = ((System.Drawing.Font)(res.GetObject("label21.Font")));
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(62)))), ((int)(((byte)(104)))));
            this.label21.Image = ((System.Drawing.Image)(res.GetObject("label21.Image")));
            this.label21.Image2 = null;
            this.label21.ImageAlign = ((System.Drawing.ContentAlignment)(res.GetObject("label21.ImageAlign")));
            this.label21.ImageCount = 0;
            this.label21.ImageIndex = ((int)(res.GetObject("label21.ImageIndex")));
            this.label21.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("label21.ImeMode")));
            this.label21.Location = ((System.Drawing.Point)(res.GetObject("label21.Location")));
            this.label21.Name = "label21";
            this.label21.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("label21.RightToLeft")));
            this.label21.Size = ((System.Drawing.Size)(res.GetObject("label21.Size")));
            this.label21.TabIndex = ((int)(res.GetObject("label21.TabIndex")));
            this.label21.Text = res.GetString("label21.Text");
            this.label21.TextAlign = ((System.Drawing.ContentAlignment)(res.GetObject("label21.TextAlign")));
            this.label21.Visible = ((bool)(res.GetObject("label21.Visible")));
            this.label21.Click += new System.EventHandler(this.Temperature_Click);
            // 
            // picboxPower
            // 
            this.picboxPower.AccessibleDescription = res.GetString("picboxPower.AccessibleDescription");
            this.picboxPower.AccessibleName = res.GetString("picboxPower.AccessibleName");
            this.picboxPower.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("picboxPower.Anchor")));
            this.picboxPower.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.picboxPower.BackgroundImage = ((System.Drawing.Image)(res.GetObject("picboxPower.BackgroundImage")));
            this.picboxPower.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picboxPower.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("picboxPower.Dock")));
            this.picboxPower.Enabled = ((bool)(res.GetObject("picboxPower.Enabled")));
            this.picboxPower.Font = ((System.Drawing.Font)(res.GetObject("picboxPower.Font")));
            this.picboxPower.Image = ((System.Drawing.Image)(res.GetObject("picboxPower.Image")));
            this.picboxPower.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("picboxPower.ImeMode")));
            this.picboxPower.Location = ((System.Drawing.Point)(res.GetObject("picboxPower.Location")));
            this.picboxPower.Name = "picboxPower";
            this.picboxPower.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("picboxPower.RightToLeft")));
            this.picboxPower.Size = ((System.Drawing.Size)(res.GetObject("picboxPower.Size")));
            this.picboxPower.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(res.GetObject("picboxPower.SizeMode")));
            this.picboxPower.TabIndex = ((int)(res.GetObject("picboxPower.TabIndex")));
            this.picboxPower.TabStop = false;
            this.picboxPower.Text = res.GetString("picboxPower.Text");
            this.picboxPower.Visible = ((bool)(res.GetObject("picboxPower.Visible")));
            this.picboxPower.Click += new System.EventHandler(this.Power_Click);
            // 
            // picboxHD
            // 
            this.picboxHD.AccessibleDescription = res.GetString("picboxHD.AccessibleDescription");
            this.picboxHD.AccessibleName = res.GetString("picboxHD.AccessibleName");
            this.picboxHD.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("picboxHD.Anchor")));
            this.picboxHD.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.picboxHD.BackgroundImage = ((System.Drawing.Image)(res.GetObject("picboxHD.BackgroundImage")));
            this.picboxHD.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picboxHD.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("picboxHD.Dock")));
            this.picboxHD.Enabled = ((bool)(res.GetObject("picboxHD.Enabled")));
            this.picboxHD.Font = ((System.Drawing.Font)(res.GetObject("picboxHD.Font")));
            this.picboxHD.Image = ((System.Drawing.Image)(res.GetObject("picboxHD.Image")));
            this.picboxHD.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("picboxHD.ImeMode")));
            this.picboxHD.Location = ((System.Drawing.Point)(res.GetObject("picboxHD.Location")));
            this.picboxHD.Name = "picboxHD";
            this.picboxHD.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("picboxHD.RightToLeft")));
            this.picboxHD.Size = ((System.Drawing.Size)(res.GetObject("picboxHD.Size")));
            this.picboxHD.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(res.GetObject("picboxHD.SizeMode")));
            this.picboxHD.TabIndex = ((int)(res.GetObject("picboxHD.TabIndex")));
            this.picboxHD.TabStop = false;
            this.picboxHD.Text = res.GetString("picboxHD.Text");
            this.picboxHD.Visible = ((bool)(res.GetObject("picboxHD.Visible")));
            this.picboxHD.Click += new System.EventHandler(this.HD_Click);
            // 
            // picboxMem
            // 
            this.picboxMem.AccessibleDescription = res.GetString("picboxMem.AccessibleDescription");
            this.picboxMem.AccessibleName = res.GetString("picboxMem.AccessibleName");
            this.picboxMem.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("picboxMem.Anchor")));
            this.picboxMem.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.picboxMem.BackgroundImage = ((System.Drawing.Image)(res.GetObject("picboxMem.BackgroundImage")));
            this.picboxMem.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picboxMem.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("picboxMem.Dock")));
            this.picboxMem.Enabled = ((bool)(res.GetObject("picboxMem.Enabled")));
            this.picboxMem.Font = ((System.Drawing.Font)(res.GetObject("picboxMem.Font")));
            this.picboxMem.Image = ((System.Drawing.Image)(res.GetObject("picboxMem.Image")));
            this.picboxMem.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("picboxMem.ImeMode")));
            this.picboxMem.Location = ((System.Drawing.Point)(res.GetObject("picboxMem.Location")));
            this.picboxMem.Name = "picboxMem";
            this.picboxMem.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("picboxMem.RightToLeft")));
            this.picboxMem.Size = ((System.Drawing.Size)(res.GetObject("picboxMem.Size")));
            this.picboxMem.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(res.GetObject("picboxMem.SizeMode")));
            this.picboxMem.TabIndex = ((int)(res.GetObject("picboxMem.TabIndex")));
            this.picboxMem.TabStop = false;
            this.picboxMem.Text = res.GetString("picboxMem.Text");
            this.picboxMem.Visible = ((bool)(res.GetObject("picboxMem.Visible")));
            this.picboxMem.Click += new System.EventHandler(this.Mem_Click);
            // 
            // picboxNetwork
            // 
            this.picboxNetwork.AccessibleDescription = res.GetString("picboxNetwork.AccessibleDescription");
            this.picboxNetwork.AccessibleName = res.GetString("picboxNetwork.AccessibleName");
            this.picboxNetwork.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("picboxNetwork.Anchor")));
            this.picboxNetwork.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.picboxNetwork.BackgroundImage = ((System.Drawing.Image)(res.GetObject("picboxNetwork.BackgroundImage")));
            this.picboxNetwork.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picboxNetwork.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("picboxNetwork.Dock")));
            this.picboxNetwork.Enabled = ((bool)(res.GetObject("picboxNetwork.Enabled")));
            this.picboxNetwork.Font = ((System.Drawing.Font)(res.GetObject("picboxNetwork.Font")));
            this.picboxNetwork.Image = ((System.Drawing.Image)(res.GetObject("picboxNetwork.Image")));
            this.picboxNetwork.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("picboxNetwork.ImeMode")));
            this.picboxNetwork.Location = ((System.Drawing.Point)(res.GetObject("picboxNetwork.Location")));
            this.picboxNetwork.Name = "picboxNetwork";
            this.picboxNetwork.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("picboxNetwork.RightToLeft")));
            this.picboxNetwork.Size = ((System.Drawing.Size)(res.GetObject("picboxNetwork.Size")));
            this.picboxNetwork.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(res.GetObject("picboxNetwork.SizeMode")));
            this.picboxNetwork.TabIndex = ((int)(res.GetObject("picboxNetwork.TabIndex")));
            this.picboxNetwork.TabStop = false;
            this.picboxNetwork.Text = res.GetString("picboxNetwork.Text");
            this.picboxNetwork.Visible = ((bool)(res.GetObject("picboxNetwork.Visible")));
            this.picboxNetwork.Click += new System.EventHandler(this.Network_Click);
            // 
            // picboxFan
            // 
            this.picboxFan.AccessibleDescription = res.GetString("picboxFan.AccessibleDescription");
            this.picboxFan.AccessibleName = res.GetString("picboxFan.AccessibleName");
            this.picboxFan.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("picboxFan.Anchor")));
            this.picboxFan.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.picboxFan.BackgroundImage = ((System.Drawing.Image)(res.GetObject("picboxFan.BackgroundImage")));
            this.picboxFan.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picboxFan.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("picboxFan.Dock")));
            this.picboxFan.Enabled = ((bool)(res.GetObject("picboxFan.Enabled")));
            this.picboxFan.Font = ((System.Drawing.Font)(res.GetObject("picboxFan.Font")));
            this.picboxFan.Image = ((System.Drawing.Image)(res.GetObject("picboxFan.Image")));
            this.picboxFan.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("picboxFan.ImeMode")));
            this.picboxFan.Location = ((System.Drawing.Point)(res.GetObject("picboxFan.Location")));
            this.picboxFan.Name = "picboxFan";
            this.picboxFan.RightToLeft = ((System.Windows.Forms.RightToLeft)(res.GetObject("picboxFan.RightToLeft")));
            this.picboxFan.Size = ((System.Drawing.Size)(res.GetObject("picboxFan.Size")));
            this.picboxFan.SizeMode = ((System.Windows.Forms.PictureBoxSizeMode)(res.GetObject("picboxFan.SizeMode")));
            this.picboxFan.TabIndex = ((int)(res.GetObject("picboxFan.TabIndex")));
            this.picboxFan.TabStop = false;
            this.picboxFan.Text = res.GetString("picboxFan.Text");
            this.picboxFan.Visible = ((bool)(res.GetObject("picboxFan.Visible")));
            this.picboxFan.Click += new System.EventHandler(this.Fan_Click);
            // 
            // picboxTemperature
            // 
            this.picboxTemperature.AccessibleDescription = res.GetString("picboxTemperature.AccessibleDescription");
            this.picboxTemperature.AccessibleName = res.GetString("picboxTemperature.AccessibleName");
            this.picboxTemperature.Anchor = ((System.Windows.Forms.AnchorStyles)(res.GetObject("picboxTemperature.Anchor")));
            this.picboxTemperature.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(194)))), ((int)(((byte)(207)))), ((int)(((byte)(218)))));
            this.picboxTemperature.BackgroundImage = ((System.Drawing.Image)(res.GetObject("picboxTemperature.BackgroundImage")));
            this.picboxTemperature.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picboxTemperature.Dock = ((System.Windows.Forms.DockStyle)(res.GetObject("picboxTemperature.Dock")));
            this.picboxTemperature.Enabled = ((bool)(res.GetObject("picboxTemperature.Enabled")));
            this.picboxTemperature.Font = ((System.Drawing.Font)(res.GetObject("picboxTemperature.Font")));
            this.picboxTemperature.Image = ((System.Drawing.Image)(res.GetObject("picboxTemperature.Image")));
            this.picboxTemperature.ImeMode = ((System.Windows.Forms.ImeMode)(res.GetObject("picboxTemperature.ImeMode")));
            this.picboxTemperature.Location = ((System.Drawing.Point)(res.GetObject("picboxTemperature.Location")));
            this.picboxTemperature.Name = "picboxTemperature";
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
            this.InitializeComponentPart5();
        }
    }
}
